// Stands in for Bentley.GeometryNET.Common.CircularCone (Bentley's i-model .NET API, which can't be had here).
namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// A cone (frustum) along the z axis of its placement: the first radius at its origin, the second at the far end.
    /// </summary>
    public class CircularCone : ISolid
    {
        private readonly IPlacement mPlacement;
        private readonly double mLength;
        private readonly double mTopRadius;
        private readonly double mBottomRadius;
        private readonly bool mCapped;

        /// <summary>
        /// Initializes the cone.
        /// </summary>
        public CircularCone(IPlacement placement, double length, double topRadius, double bottomRadius, bool capped)
        {
            mPlacement = placement;
            mLength = length;
            mTopRadius = topRadius;
            mBottomRadius = bottomRadius;
            mCapped = capped;
        }

        /// <summary>
        /// Gets the placement, length, the radii at the origin and at the far end, and whether the ends are closed.
        /// </summary>
        public void GetCircularCone(out IPlacement placement, out double length, out double topRadius, out double bottomRadius, out bool capped)
        {
            placement = mPlacement;
            length = mLength;
            topRadius = mTopRadius;
            bottomRadius = mBottomRadius;
            capped = mCapped;
        }
    }
}
