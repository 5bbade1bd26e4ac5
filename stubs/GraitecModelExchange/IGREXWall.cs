// Stands in for GREX's IGREXWall (GraitecModelExchange, Graitec's COM library): only the members GraitecImport calls.
namespace GraitecModelExchange
{
    /// <summary>
    /// A concrete wall with its mark.
    /// </summary>
    public interface IGREXWall
    {
        /// <summary>
        /// Gets the mark.
        /// </summary>
        string Mark { get; }
    }
}
