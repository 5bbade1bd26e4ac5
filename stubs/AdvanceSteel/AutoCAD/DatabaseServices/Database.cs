// Stands in for AutoCAD's drawing database: its objects by id.
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// A drawing's objects.
    /// </summary>
    public sealed class Database : IDisposable
    {
        internal readonly Dictionary<IntPtr, DBObject> mObjects = new Dictionary<IntPtr, DBObject>();

        /// <summary>
        /// Does nothing: the database lives as long as its drawing.
        /// </summary>
        public void Dispose()
        {
        }

        internal ObjectId Add(DBObject item)
        {
            item.mId = new ObjectId(new IntPtr(mObjects.Count + 1));
            mObjects.Add(item.mId.mId, item);
            return item.mId;
        }
    }
}
