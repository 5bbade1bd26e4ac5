// Stands in for ODA Teigha's OdDbBlockTableRecord: a block (model space, paper space or a named block) and its entities.
using System.Collections.Generic;
using Teigha.Core;

namespace Teigha.TD
{
    /// <summary>
    /// A block: entities drawn about a base point.
    /// </summary>
    public sealed class OdDbBlockTableRecord : OdDbObject
    {
        internal readonly string mName;
        internal readonly List<OdDbEntity> mEntities = new List<OdDbEntity>();
        internal OdGePoint3d mOrigin = new OdGePoint3d();
        internal bool mDefined;

        internal OdDbBlockTableRecord(string name)
        {
            mName = name;
        }

        /// <summary>
        /// Gets the object as a block table record, or null when it is none.
        /// </summary>
        public static OdDbBlockTableRecord cast(OdRxObject rxObject)
        {
            return rxObject as OdDbBlockTableRecord;
        }

        /// <summary>
        /// Gets an iterator over the block's entities.
        /// </summary>
        public OdDbObjectIterator newIterator()
        {
            return new OdDbObjectIterator(mEntities);
        }
    }
}
