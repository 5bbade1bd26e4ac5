// Stands in for Bentley.GeometryNET.Common.SolidByRuledSweep (Bentley's i-model .NET API, which can't be had here). The stand-in's
// file format carries no such primitive, so only what IModelImport calls is declared, and nothing makes one.
namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// A solid ruled between sections.
    /// </summary>
    public abstract class SolidByRuledSweep : ISolid
    {
    }
}
