// Stands in for Bentley.GeometryNET.Common.IPoint (Bentley's i-model .NET API, which can't be had here).
namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// A point.
    /// </summary>
    public interface IPoint : IGeometry
    {
    }
}
