// Stands in for ODA Teigha's OdDbDictionaryIterator.
using System.Collections.Generic;

namespace Teigha.TD
{
    /// <summary>
    /// Walks the entries of a dictionary.
    /// </summary>
    public sealed class OdDbDictionaryIterator
    {
        private readonly List<OdDbObjectId> mIds;
        private int mIndex;

        internal OdDbDictionaryIterator(List<OdDbObjectId> ids)
        {
            mIds = ids;
        }

        /// <summary>Gets whether the walk is past the last entry.</summary>
        public bool done()
        {
            return mIndex >= mIds.Count;
        }

        /// <summary>Goes to the next entry.</summary>
        public void next()
        {
            mIndex++;
        }

        /// <summary>Gets the id of the entry the walk is at.</summary>
        public OdDbObjectId objectId()
        {
            return mIds[mIndex];
        }
    }
}
