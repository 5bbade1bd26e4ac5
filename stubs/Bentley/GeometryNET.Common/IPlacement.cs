// Stands in for Bentley.GeometryNET.Common.IPlacement (Bentley's i-model .NET API, which can't be had here).
namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// Places a primitive: its local frame.
    /// </summary>
    public interface IPlacement
    {
        /// <summary>
        /// Gets the local frame with unit, square axes.
        /// </summary>
        void GetNormalizedFrame(out DTransform3d frame);
    }
}
