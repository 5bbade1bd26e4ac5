// Stands in for Bentley.GeometryNET.Common.CircularCylinder (Bentley's i-model .NET API, which can't be had here).
namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// A cylinder along the z axis of its placement, from its origin.
    /// </summary>
    public class CircularCylinder : ISolid
    {
        private readonly IPlacement mPlacement;
        private readonly double mLength;
        private readonly double mRadius;
        private readonly bool mCapped;

        /// <summary>
        /// Initializes the cylinder.
        /// </summary>
        public CircularCylinder(IPlacement placement, double length, double radius, bool capped)
        {
            mPlacement = placement;
            mLength = length;
            mRadius = radius;
            mCapped = capped;
        }

        /// <summary>
        /// Gets the placement, length, radius and whether the ends are closed.
        /// </summary>
        public void GetCircularCylinder(out IPlacement placement, out double length, out double radius, out bool capped)
        {
            placement = mPlacement;
            length = mLength;
            radius = mRadius;
            capped = mCapped;
        }
    }
}
