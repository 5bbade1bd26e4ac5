// Stands in for GREX's IGREXFootingC (GraitecModelExchange, Graitec's COM library): only the members GraitecImport calls.
namespace GraitecModelExchange
{
    /// <summary>
    /// A concrete column footing with its mark.
    /// </summary>
    public interface IGREXFootingC
    {
        /// <summary>
        /// Gets the mark.
        /// </summary>
        string Mark { get; }
    }
}
