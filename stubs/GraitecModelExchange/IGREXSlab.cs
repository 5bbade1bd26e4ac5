// Stands in for GREX's IGREXSlab (GraitecModelExchange, Graitec's COM library): only the members GraitecImport calls.
namespace GraitecModelExchange
{
    /// <summary>
    /// A concrete slab with its mark.
    /// </summary>
    public interface IGREXSlab
    {
        /// <summary>
        /// Gets the mark.
        /// </summary>
        string Mark { get; }
    }
}
