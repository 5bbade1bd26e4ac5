// Stands in for Bentley.GeometryNET.Common.ISolid (Bentley's i-model .NET API, which can't be had here).
namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// A solid.
    /// </summary>
    public interface ISolid : IGeometry
    {
    }
}
