// Stands in for GREX's IGREXGrid (GraitecModelExchange, Graitec's COM library): only the members GraitecImport calls.
namespace GraitecModelExchange
{
    /// <summary>
    /// The building grid: its lines along X and along Y.
    /// </summary>
    public interface IGREXGrid
    {
        /// <summary>
        /// Gets the number of X grid lines.
        /// </summary>
        int NbOfXGridLines { get; }

        /// <summary>
        /// Gets an X grid line.
        /// </summary>
        GREXGridLine get_GridLineX(int index);

        /// <summary>
        /// Gets the number of Y grid lines.
        /// </summary>
        int NbOfYGridLines { get; }

        /// <summary>
        /// Gets a Y grid line.
        /// </summary>
        GREXGridLine get_GridLineY(int index);
    }
}
