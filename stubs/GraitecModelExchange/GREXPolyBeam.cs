// Part of the stand-in for GREX (GraitecModelExchange, Graitec's COM library): a type of the objects GREXModelClass reads.
namespace GraitecModelExchange
{
    /// <summary>
    /// A poly-beam, read from a PolyBeam element.
    /// </summary>
    public class GREXPolyBeam : GREXLinearElement, IGREXPolyBeam
    {
    }
}
