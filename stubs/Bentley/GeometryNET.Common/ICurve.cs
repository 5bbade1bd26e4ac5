// Stands in for Bentley.GeometryNET.Common.ICurve (Bentley's i-model .NET API, which can't be had here).
namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// A curve.
    /// </summary>
    public interface ICurve : IGeometry
    {
    }
}
