// Stands in for Bentley.GeometryNET.Common.ISurface (Bentley's i-model .NET API, which can't be had here).
namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// A surface.
    /// </summary>
    public interface ISurface : IGeometry
    {
    }
}
