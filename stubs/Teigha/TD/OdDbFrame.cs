// Stands in for ODA Teigha's OdDbFrame. The stand-in reads none; the importer only tells it apart.
namespace Teigha.TD
{
    /// <summary>
    /// A frame of an embedded object.
    /// </summary>
    public abstract class OdDbFrame : OdDbEntity
    {
    }
}
