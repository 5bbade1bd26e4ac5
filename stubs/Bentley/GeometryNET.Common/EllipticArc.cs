// Stands in for Bentley.GeometryNET.Common.EllipticArc (Bentley's i-model .NET API, which can't be had here). The stand-in's
// file format carries no such primitive, so only what IModelImport calls is declared, and nothing makes one.
namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// An arc of an ellipse in the XY plane of its placement, major axis along X.
    /// </summary>
    public abstract class EllipticArc : IPrimitiveCurve
    {
        /// <summary>
        /// Gets the placement, the semi-axes and the start and sweep angles.
        /// </summary>
        public abstract void GetEllipticArc(out IPlacement placement, out double semiMajorAxis, out double semiMinorAxis, out Angle startAngle, out Angle sweepAngle);
    }
}
