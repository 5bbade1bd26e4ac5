// Stands in for ODA Teigha's OdDbEllipse (DXF ELLIPSE); the parameter is the eccentric angle from the major axis.
using System;
using Teigha.Core;

namespace Teigha.TD
{
    /// <summary>
    /// An ellipse or elliptical arc.
    /// </summary>
    public sealed class OdDbEllipse : OdDbCurve
    {
        private readonly OdGeMatrix3d mAxes;
        private readonly double mStartParam;
        private readonly double mEndParam;

        internal OdDbEllipse(OdGeMatrix3d axes, double startParam, double endParam)
        {
            mAxes = axes;
            mStartParam = startParam;
            mEndParam = endParam > startParam ? endParam : endParam + 2.0 * Math.PI;
        }

        /// <summary>Gets whether the ellipse is whole.</summary>
        public override bool isClosed()
        {
            return Math.Abs(mEndParam - mStartParam - 2.0 * Math.PI) < 1e-9;
        }

        internal override double StartParam => mStartParam;

        internal override double EndParam => mEndParam;

        internal override OdGePoint3d Evaluate(double param)
        {
            return mAxes.Apply(new OdGePoint3d(Math.Cos(param), Math.Sin(param), 0.0));
        }
    }
}
