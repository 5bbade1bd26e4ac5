// Stands in for ODA Teigha's OdDbPolyFaceMesh (DXF POLYLINE with flag 64 and its VERTEX entities).
using System.Collections.Generic;

namespace Teigha.TD
{
    /// <summary>
    /// A polyface mesh: its vertices, then its face records.
    /// </summary>
    public sealed class OdDbPolyFaceMesh : OdDbEntity
    {
        internal readonly List<OdDbEntity> mVertices = new List<OdDbEntity>();

        /// <summary>
        /// Gets an iterator over the vertices and face records.
        /// </summary>
        public OdDbObjectIterator vertexIterator()
        {
            return new OdDbObjectIterator(mVertices);
        }
    }
}
