// Stands in for ODA Teigha's OdDbImage, the base of image entities (the stand-in reads none).
namespace Teigha.TD
{
    /// <summary>
    /// An image in a drawing.
    /// </summary>
    public abstract class OdDbImage : OdDbEntity
    {
    }
}
