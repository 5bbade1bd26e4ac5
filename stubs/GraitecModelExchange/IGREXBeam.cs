// Stands in for GREX's IGREXBeam (GraitecModelExchange, Graitec's COM library): only the members GraitecImport calls.
namespace GraitecModelExchange
{
    /// <summary>
    /// A beam with its assembly mark and single-part mark.
    /// </summary>
    public interface IGREXBeam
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
