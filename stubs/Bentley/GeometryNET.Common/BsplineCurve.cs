// Stands in for Bentley.GeometryNET.Common.BsplineCurve (Bentley's i-model .NET API, which can't be had here). The stand-in's
// file format carries no such primitive, so only what IModelImport calls is declared, and nothing makes one.
using System.Collections.Generic;

namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// A B-spline curve.
    /// </summary>
    public abstract class BsplineCurve : IPrimitiveCurve
    {
        /// <summary>
        /// Gets whether the curve is closed.
        /// </summary>
        public abstract bool GetClosed();

        /// <summary>
        /// Gets the order.
        /// </summary>
        public abstract int GetOrder();

        /// <summary>
        /// Gets the control points.
        /// </summary>
        public abstract IEnumerable<DPoint3d> ControlPoints();

        /// <summary>
        /// Gets the knots.
        /// </summary>
        public abstract IEnumerable<double> Knots();

        /// <summary>
        /// Gets the weights (none for a non-rational curve).
        /// </summary>
        public abstract IEnumerable<double> Weights();
    }
}
