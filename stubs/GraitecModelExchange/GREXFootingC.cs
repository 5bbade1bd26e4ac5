// Part of the stand-in for GREX (GraitecModelExchange, Graitec's COM library): a type of the objects GREXModelClass reads.
namespace GraitecModelExchange
{
    /// <summary>
    /// A column footing, read from a FootingC element.
    /// </summary>
    public class GREXFootingC : GREXLinearElement, IGREXFootingC
    {
    }
}
