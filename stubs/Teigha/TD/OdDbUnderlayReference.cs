// Stands in for ODA Teigha's OdDbUnderlayReference. The stand-in reads none; the importer only tells it apart.
namespace Teigha.TD
{
    /// <summary>
    /// A reference to an underlay (DWF, DGN, PDF).
    /// </summary>
    public abstract class OdDbUnderlayReference : OdDbEntity
    {
    }
}
