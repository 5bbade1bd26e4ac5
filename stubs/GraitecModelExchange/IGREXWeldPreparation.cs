// Stands in for GREX's IGREXWeldPreparation (GraitecModelExchange, Graitec's COM library): only the members GraitecImport calls.
namespace GraitecModelExchange
{
    /// <summary>
    /// A weld preparation cut into a part.
    /// </summary>
    public interface IGREXWeldPreparation
    {
        /// <summary>
        /// Gets the identifier.
        /// </summary>
        int ID { get; }

        /// <summary>
        /// Gets the width (m).
        /// </summary>
        double Width { get; }

        /// <summary>
        /// Gets the height (m).
        /// </summary>
        double Height { get; }

        /// <summary>
        /// Gets the radius (m).
        /// </summary>
        double Radius { get; }

        /// <summary>
        /// Gets the preparation type.
        /// </summary>
        string Type { get; }
    }
}
