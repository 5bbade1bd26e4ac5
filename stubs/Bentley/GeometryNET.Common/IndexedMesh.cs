// Stands in for Bentley.GeometryNET.Common.IndexedMesh (Bentley's i-model .NET API, which can't be had here).
using System.Collections.Generic;

namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// A polygon mesh: points, and faces as 1-based point indices, each face ended by 0; a negative index hides the edge it starts.
    /// </summary>
    public class IndexedMesh : ISurface
    {
        private readonly List<DPoint3d> mCoords;
        private readonly List<int> mCoordIndexs;
        private readonly List<DVector3d> mColors;

        /// <summary>
        /// Initializes the mesh with its points, indices and colours (RGB, 0 to 1; may be empty).
        /// </summary>
        public IndexedMesh(List<DPoint3d> coords, List<int> coordIndexs, List<DVector3d> colors)
        {
            mCoords = coords;
            mCoordIndexs = coordIndexs;
            mColors = colors;
        }

        /// <summary>
        /// Gets the colours.
        /// </summary>
        public IEnumerable<DVector3d> Colors()
        {
            return mColors;
        }

        /// <summary>
        /// Gets the points.
        /// </summary>
        public IEnumerable<DPoint3d> Coords()
        {
            return mCoords;
        }

        /// <summary>
        /// Gets the point indices of the faces.
        /// </summary>
        public IEnumerable<int> CoordIndexs()
        {
            return mCoordIndexs;
        }
    }
}
