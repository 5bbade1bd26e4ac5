// Part of the stand-in for GREX (GraitecModelExchange, Graitec's COM library): a type of the objects GREXModelClass reads.
namespace GraitecModelExchange
{
    /// <summary>
    /// A beam, read from a Beam element.
    /// </summary>
    public class GREXBeam : GREXLinearElement, IGREXBeam
    {
    }
}
