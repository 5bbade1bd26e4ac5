// Stands in for ODA Teigha's OdDbViewport. The stand-in reads none; the importer only tells it apart.
namespace Teigha.TD
{
    /// <summary>
    /// A paper-space viewport.
    /// </summary>
    public abstract class OdDbViewport : OdDbEntity
    {
    }
}
