// Stands in for Bentley.GeometryNET.Common.SkewedCone (Bentley's i-model .NET API, which can't be had here). The stand-in's
// file format carries no such primitive, so only what IModelImport calls is declared, and nothing makes one.
namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// A cone whose top circle is offset from the axis.
    /// </summary>
    public abstract class SkewedCone : ISolid
    {
        /// <summary>
        /// Gets the placement of the base circle, the centre of the top circle, the radii and whether the ends are closed.
        /// </summary>
        public abstract void GetSkewedCone(out IPlacement placement, out DPoint3d topCentre, out double topRadius, out double bottomRadius, out bool capped);
    }
}
