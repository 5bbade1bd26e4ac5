// Stands in for ODA Teigha's OdDbPolyFaceMeshVertex (DXF VERTEX with flags 128 and 64).
using Teigha.Core;

namespace Teigha.TD
{
    /// <summary>
    /// A vertex of a polyface mesh.
    /// </summary>
    public sealed class OdDbPolyFaceMeshVertex : OdDbEntity
    {
        private readonly OdGePoint3d mPosition;

        internal OdDbPolyFaceMeshVertex(OdGePoint3d position)
        {
            mPosition = position;
        }

        /// <summary>Gets the world position.</summary>
        public OdGePoint3d position()
        {
            return new OdGePoint3d(mPosition.x, mPosition.y, mPosition.z);
        }
    }
}
