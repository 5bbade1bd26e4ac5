// Stands in for GREX's IGREXColumn (GraitecModelExchange, Graitec's COM library): only the members GraitecImport calls.
namespace GraitecModelExchange
{
    /// <summary>
    /// A column with its assembly mark and single-part mark.
    /// </summary>
    public interface IGREXColumn
    {
        /// <summary>
        /// Gets the assembly mark.
        /// </summary>
        string Mark { get; }

        /// <summary>
        /// Gets the single-part mark.
        /// </summary>
        string SinglePartMark { get; }
    }
}
