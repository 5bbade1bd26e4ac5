// Stands in for ODA Teigha's OdDbArc (DXF ARC); the parameter is the angle in radians, counter-clockwise from the start angle to the end angle.
using System;
using Teigha.Core;

namespace Teigha.TD
{
    /// <summary>
    /// A circular arc.
    /// </summary>
    public sealed class OdDbArc : OdDbCurve
    {
        private readonly OdGeMatrix3d mPlane;
        private readonly double mRadius;
        private readonly double mStartAngle;
        private readonly double mEndAngle;

        internal OdDbArc(OdGeMatrix3d plane, double radius, double startAngle, double endAngle)
        {
            mPlane = plane;
            mRadius = radius;
            mStartAngle = startAngle;
            mEndAngle = endAngle > startAngle ? endAngle : endAngle + 2.0 * Math.PI;
        }

        /// <summary>Gets false: an arc is open.</summary>
        public override bool isClosed()
        {
            return false;
        }

        internal override double StartParam => mStartAngle;

        internal override double EndParam => mEndAngle;

        internal override OdGePoint3d Evaluate(double param)
        {
            return mPlane.Apply(new OdGePoint3d(mRadius * Math.Cos(param), mRadius * Math.Sin(param), 0.0));
        }
    }
}
