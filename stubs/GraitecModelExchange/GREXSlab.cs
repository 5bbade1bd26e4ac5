// Part of the stand-in for GREX (GraitecModelExchange, Graitec's COM library): a type of the objects GREXModelClass reads.
namespace GraitecModelExchange
{
    /// <summary>
    /// A slab, read from a Slab element.
    /// </summary>
    public class GREXSlab : GREXSurfaceElement, IGREXSlab
    {
    }
}
