// Stands in for GREX's IGREXPolyBeam (GraitecModelExchange, Graitec's COM library): only the members GraitecImport calls.
namespace GraitecModelExchange
{
    /// <summary>
    /// A poly-beam with its assembly mark and single-part mark.
    /// </summary>
    public interface IGREXPolyBeam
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
