// Stands in for Bentley.GeometryNET.Common.TorusPipe (Bentley's i-model .NET API, which can't be had here).
namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// A torus, or a bent pipe, about the z axis of its placement, angles from its x axis.
    /// </summary>
    public class TorusPipe : ISolid
    {
        private readonly IPlacement mPlacement;
        private readonly double mMajorRadius;
        private readonly double mMinorRadius;
        private readonly Angle mStartAngle;
        private readonly Angle mSweepAngle;
        private readonly bool mCapped;

        /// <summary>
        /// Initializes the torus.
        /// </summary>
        public TorusPipe(IPlacement placement, double majorRadius, double minorRadius, Angle startAngle, Angle sweepAngle, bool capped)
        {
            mPlacement = placement;
            mMajorRadius = majorRadius;
            mMinorRadius = minorRadius;
            mStartAngle = startAngle;
            mSweepAngle = sweepAngle;
            mCapped = capped;
        }

        /// <summary>
        /// Gets the placement, the radius of the centre line and of the pipe, the start and sweep angles and whether the pipe is solid.
        /// </summary>
        public void GetTorusPipe(out IPlacement placement, out double majorRadius, out double minorRadius, out Angle startAngle, out Angle sweepAngle, out bool capped)
        {
            placement = mPlacement;
            majorRadius = mMajorRadius;
            minorRadius = mMinorRadius;
            startAngle = mStartAngle;
            sweepAngle = mSweepAngle;
            capped = mCapped;
        }
    }
}
