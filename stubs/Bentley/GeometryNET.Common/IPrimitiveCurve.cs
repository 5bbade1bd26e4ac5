// Stands in for Bentley.GeometryNET.Common.IPrimitiveCurve (Bentley's i-model .NET API, which can't be had here).
namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// A single curve: a line string or an arc.
    /// </summary>
    public interface IPrimitiveCurve : ICurve
    {
    }
}
