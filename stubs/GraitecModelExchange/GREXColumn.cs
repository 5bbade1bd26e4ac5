// Part of the stand-in for GREX (GraitecModelExchange, Graitec's COM library): a type of the objects GREXModelClass reads.
namespace GraitecModelExchange
{
    /// <summary>
    /// A column, read from a Column element.
    /// </summary>
    public class GREXColumn : GREXLinearElement, IGREXColumn
    {
    }
}
