// Stands in for Bentley.GeometryNET.Common.CircularArc (Bentley's i-model .NET API, which can't be had here).
namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// An arc of a circle about the origin of its placement, in its XY plane, angles from its x axis.
    /// </summary>
    public class CircularArc : IPrimitiveCurve
    {
        private readonly IPlacement mPlacement;
        private readonly double mRadius;
        private readonly Angle mStartAngle;
        private readonly Angle mSweepAngle;

        /// <summary>
        /// Initializes the arc.
        /// </summary>
        public CircularArc(IPlacement placement, double radius, Angle startAngle, Angle sweepAngle)
        {
            mPlacement = placement;
            mRadius = radius;
            mStartAngle = startAngle;
            mSweepAngle = sweepAngle;
        }

        /// <summary>
        /// Gets the placement, radius, start and sweep angles.
        /// </summary>
        public void GetCircularArc(out IPlacement placement, out double radius, out Angle startAngle, out Angle sweepAngle)
        {
            placement = mPlacement;
            radius = mRadius;
            startAngle = mStartAngle;
            sweepAngle = mSweepAngle;
        }
    }
}
