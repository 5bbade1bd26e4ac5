// Stands in for Bentley.GeometryNET.Common.Sphere (Bentley's i-model .NET API, which can't be had here).
namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// A sphere about the origin of its placement.
    /// </summary>
    public class Sphere : ISolid
    {
        private readonly IPlacement mPlacement;
        private readonly double mRadius;

        /// <summary>
        /// Initializes the sphere.
        /// </summary>
        public Sphere(IPlacement placement, double radius)
        {
            mPlacement = placement;
            mRadius = radius;
        }

        /// <summary>
        /// Gets the placement and radius.
        /// </summary>
        public void GetSphere(out IPlacement placement, out double radius)
        {
            placement = mPlacement;
            radius = mRadius;
        }
    }
}
