// Stands in for ODA Teigha's OdDbObjectIterator.
using System.Collections.Generic;

namespace Teigha.TD
{
    /// <summary>
    /// Walks the entities of a block or the vertices of a polyline.
    /// </summary>
    public sealed class OdDbObjectIterator
    {
        private readonly List<OdDbEntity> mEntities;
        private int mIndex;

        internal OdDbObjectIterator(List<OdDbEntity> entities)
        {
            mEntities = entities;
        }

        /// <summary>Goes to the first entity.</summary>
        public void start()
        {
            mIndex = 0;
        }

        /// <summary>Gets whether the walk is past the last entity.</summary>
        public bool done()
        {
            return mIndex >= mEntities.Count;
        }

        /// <summary>Goes to the next entity.</summary>
        public void step()
        {
            mIndex++;
        }

        /// <summary>Gets the entity the walk is at.</summary>
        public OdDbEntity entity()
        {
            return mEntities[mIndex];
        }
    }
}
