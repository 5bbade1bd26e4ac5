// Stands in for Bentley.GeometryNET.Common.IAggregate (Bentley's i-model .NET API, which can't be had here).
namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// Geometry made of other geometry.
    /// </summary>
    public interface IAggregate : IGeometry
    {
    }
}
