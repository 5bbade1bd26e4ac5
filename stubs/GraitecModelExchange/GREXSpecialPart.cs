// Part of the stand-in for GREX (GraitecModelExchange, Graitec's COM library): a type of the objects GREXModelClass reads.
namespace GraitecModelExchange
{
    /// <summary>
    /// A special part, read from a SpecialPart element.
    /// </summary>
    public class GREXSpecialPart : GREXElement, IGREXSpecialPart
    {
    }
}
