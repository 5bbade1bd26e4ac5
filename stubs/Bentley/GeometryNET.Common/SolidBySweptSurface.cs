// Stands in for Bentley.GeometryNET.Common.SolidBySweptSurface (Bentley's i-model .NET API, which can't be had here). The stand-in's
// file format carries no such primitive, so only what IModelImport calls is declared, and nothing makes one.
namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// A solid swept from a surface.
    /// </summary>
    public abstract class SolidBySweptSurface : ISolid
    {
    }
}
