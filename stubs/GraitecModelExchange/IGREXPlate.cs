// Stands in for GREX's IGREXPlate (GraitecModelExchange, Graitec's COM library): only the members GraitecImport calls.
namespace GraitecModelExchange
{
    /// <summary>
    /// A plate with its assembly mark and single-part mark.
    /// </summary>
    public interface IGREXPlate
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
