// Part of the stand-in for GREX (GraitecModelExchange, Graitec's COM library): a type of the objects GREXModelClass reads.
namespace GraitecModelExchange
{
    /// <summary>
    /// A surface part.
    /// </summary>
    public abstract class GREXSurfaceElement : GREXElement, IGREXSurface
    {
    }
}
