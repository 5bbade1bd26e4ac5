// Stands in for Bentley.GeometryNET.Common.IGeometry (Bentley's i-model .NET API, which can't be had here).
namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// A piece of an element's geometry.
    /// </summary>
    public interface IGeometry
    {
    }
}
