// Stands in for AutoCAD's ObjectId: the number of an object in a drawing (zero for none).
using System;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// The id of an object of a drawing.
    /// </summary>
    public struct ObjectId
    {
        internal readonly IntPtr mId;

        /// <summary>
        /// Makes the id of a number.
        /// </summary>
        public ObjectId(IntPtr id)
        {
            mId = id;
        }

        /// <summary>Gets whether the id is of no object.</summary>
        public bool IsNull
        {
            get { return mId == IntPtr.Zero; }
        }
    }
}
