// Stands in for Bentley.GeometryNET.Common.SurfaceBySweptCurve (Bentley's i-model .NET API, which can't be had here). The stand-in's
// file format carries no such primitive, so only what IModelImport calls is declared, and nothing makes one.
namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// A surface swept by a curve along a rail curve.
    /// </summary>
    public abstract class SurfaceBySweptCurve : ISurface
    {
        /// <summary>
        /// Gets the curve swept.
        /// </summary>
        public abstract ICurve GetBaseGeometry();

        /// <summary>
        /// Gets the curve swept along.
        /// </summary>
        public abstract ICurve GetRailCurve();
    }
}
