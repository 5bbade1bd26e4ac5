// Stands in for Bentley.GeometryNET.Common.ShelledSolid (Bentley's i-model .NET API, which can't be had here). The stand-in's
// file format carries no such primitive, so only what IModelImport calls is declared, and nothing makes one.
namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// A solid with its inside hollowed out.
    /// </summary>
    public abstract class ShelledSolid : ISolid
    {
    }
}
