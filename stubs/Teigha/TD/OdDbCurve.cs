// Stands in for ODA Teigha's OdDbCurve, the base of parametric curves.
using System;
using Teigha.Core;

namespace Teigha.TD
{
    /// <summary>
    /// A curve: a point for each parameter from the start parameter to the end parameter.
    /// </summary>
    public abstract class OdDbCurve : OdDbEntity
    {
        /// <summary>Gets whether the curve ends where it starts.</summary>
        public abstract bool isClosed();

        /// <summary>Gets the start parameter.</summary>
        public OdResult getStartParam(out double param)
        {
            param = StartParam;
            return OdResult.eOk;
        }

        /// <summary>Gets the end parameter.</summary>
        public OdResult getEndParam(out double param)
        {
            param = EndParam;
            return OdResult.eOk;
        }

        /// <summary>
        /// Gets the point at a parameter; a parameter outside the curve's range gives eInvalidInput.
        /// </summary>
        public OdResult getPointAtParam(double param, OdGePoint3d point)
        {
            double tolerance = 1e-9 * Math.Max(1.0, EndParam - StartParam);
            if (param < StartParam - tolerance || param > EndParam + tolerance)
            {
                return OdResult.eInvalidInput;
            }

            point.Set(Evaluate(param));
            return OdResult.eOk;
        }

        /// <summary>Gets the start point.</summary>
        public OdResult getStartPoint(OdGePoint3d point)
        {
            return getPointAtParam(StartParam, point);
        }

        /// <summary>Gets the end point.</summary>
        public OdResult getEndPoint(OdGePoint3d point)
        {
            return getPointAtParam(EndParam, point);
        }

        internal abstract double StartParam { get; }

        internal abstract double EndParam { get; }

        internal abstract OdGePoint3d Evaluate(double param);
    }
}
