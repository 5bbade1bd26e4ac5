// Stands in for Advance Steel's object id: the handle of an object and the id of its entity in the AutoCAD drawing.
using System;
using Autodesk.AdvanceSteel.CADAccess;

namespace Autodesk.AdvanceSteel.CADLink.Database
{
    /// <summary>
    /// The id of an Advance Steel object.
    /// </summary>
    public sealed class ObjectId
    {
        private readonly FilerObject mObject;

        internal ObjectId(FilerObject item)
        {
            mObject = item;
        }

        /// <summary>
        /// Gets the object's handle.
        /// </summary>
        public string Handle
        {
            get { return mObject.Handle; }
        }

        /// <summary>
        /// Gets the id of the object's entity in the AutoCAD drawing.
        /// </summary>
        public IntPtr AsOldId()
        {
            return mObject.mReprId.mId;
        }
    }
}
