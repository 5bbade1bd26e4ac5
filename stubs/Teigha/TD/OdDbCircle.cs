// Stands in for ODA Teigha's OdDbCircle (DXF CIRCLE); the parameter is the angle in radians.
using System;
using Teigha.Core;

namespace Teigha.TD
{
    /// <summary>
    /// A circle.
    /// </summary>
    public sealed class OdDbCircle : OdDbCurve
    {
        private readonly OdGeMatrix3d mPlane;
        private readonly double mRadius;

        internal OdDbCircle(OdGeMatrix3d plane, double radius)
        {
            mPlane = plane;
            mRadius = radius;
        }

        /// <summary>Gets true: a circle is closed.</summary>
        public override bool isClosed()
        {
            return true;
        }

        internal override double StartParam => 0.0;

        internal override double EndParam => 2.0 * Math.PI;

        internal override OdGePoint3d Evaluate(double param)
        {
            return mPlane.Apply(new OdGePoint3d(mRadius * Math.Cos(param), mRadius * Math.Sin(param), 0.0));
        }
    }
}
