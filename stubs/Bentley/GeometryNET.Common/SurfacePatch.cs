// Stands in for Bentley.GeometryNET.Common.SurfacePatch (Bentley's i-model .NET API, which can't be had here).
using System.Collections.Generic;

namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// A planar region: an outer boundary and holes.
    /// </summary>
    public class SurfacePatch : ISurface
    {
        private readonly ICurveChain mExteriorLoop;
        private readonly List<ICurveChain> mHoleLoops;

        /// <summary>
        /// Initializes the region with its boundary and holes.
        /// </summary>
        public SurfacePatch(ICurveChain exteriorLoop, List<ICurveChain> holeLoops)
        {
            mExteriorLoop = exteriorLoop;
            mHoleLoops = holeLoops;
        }

        /// <summary>
        /// Gets the outer boundary.
        /// </summary>
        public ICurveChain GetExteriorLoop()
        {
            return mExteriorLoop;
        }

        /// <summary>
        /// Gets the holes.
        /// </summary>
        public IEnumerable<ICurveChain> HoleLoops()
        {
            return mHoleLoops;
        }
    }
}
