// Part of the stand-in for GREX (GraitecModelExchange, Graitec's COM library): a type of the objects GREXModelClass reads.
namespace GraitecModelExchange
{
    /// <summary>
    /// A folded plate, read from a FoldedPlate element.
    /// </summary>
    public class GREXFoldedPlate : GREXSurfaceElement, IGREXFoldedPlate
    {
    }
}
