// Stands in for GREX's IGREXMember2 (GraitecModelExchange, Graitec's COM library): only the members GraitecImport calls.
namespace GraitecModelExchange
{
    /// <summary>
    /// A part with its coating and weight.
    /// </summary>
    public interface IGREXMember2
    {
        /// <summary>
        /// Gets 1 when the part is the main part of its assembly, else 0.
        /// </summary>
        int IsMainPart { get; }

        /// <summary>
        /// Gets the coating.
        /// </summary>
        string Coating { get; }

        /// <summary>
        /// Gets the weight in kg.
        /// </summary>
        double Weight { get; }
    }
}
