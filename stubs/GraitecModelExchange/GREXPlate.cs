// Part of the stand-in for GREX (GraitecModelExchange, Graitec's COM library): a type of the objects GREXModelClass reads.
namespace GraitecModelExchange
{
    /// <summary>
    /// A plate, read from a Plate element.
    /// </summary>
    public class GREXPlate : GREXSurfaceElement, IGREXPlate
    {
    }
}
