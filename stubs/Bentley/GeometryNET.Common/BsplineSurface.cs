// Stands in for Bentley.GeometryNET.Common.BsplineSurface (Bentley's i-model .NET API, which can't be had here). The stand-in's
// file format carries no such primitive, so only what IModelImport calls is declared, and nothing makes one.
using System.Collections.Generic;

namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// A B-spline surface: control points in rows along U, then knots and weights.
    /// </summary>
    public abstract class BsplineSurface : ISurface
    {
        /// <summary>
        /// Gets the control points, row by row.
        /// </summary>
        public abstract IEnumerable<DPoint3d> ControlPoints();

        /// <summary>
        /// Gets the number of weights (0 for a non-rational surface).
        /// </summary>
        public abstract int GetWeightCount();

        /// <summary>
        /// Gets the weights, in the order of the control points.
        /// </summary>
        public abstract IEnumerable<double> Weights();

        /// <summary>
        /// Gets the number of control points along U.
        /// </summary>
        public abstract int GetNumUControlPoint();

        /// <summary>
        /// Gets whether the surface is closed along U.
        /// </summary>
        public abstract bool GetClosedU();

        /// <summary>
        /// Gets the order along U.
        /// </summary>
        public abstract int GetOrderU();

        /// <summary>
        /// Gets the knots along U.
        /// </summary>
        public abstract IEnumerable<double> KnotUs();

        /// <summary>
        /// Gets the number of control points along V.
        /// </summary>
        public abstract int GetNumVControlPoint();

        /// <summary>
        /// Gets whether the surface is closed along V.
        /// </summary>
        public abstract bool GetClosedV();

        /// <summary>
        /// Gets the order along V.
        /// </summary>
        public abstract int GetOrderV();

        /// <summary>
        /// Gets the knots along V.
        /// </summary>
        public abstract IEnumerable<double> KnotVs();
    }
}
