// Stands in for GREX's IGREXBolt (GraitecModelExchange, Graitec's COM library): only the members GraitecImport calls.
namespace GraitecModelExchange
{
    /// <summary>
    /// One bolt: its solid is the shape of every bolt of its bolt set.
    /// </summary>
    public interface IGREXBolt
    {
        /// <summary>
        /// Gets the bolt set.
        /// </summary>
        string BoltSet { get; }

        /// <summary>
        /// Gets the coordinate system of the bolt (origin in m).
        /// </summary>
        GREXCoordinateSystem CoordinateSystem { get; }
    }
}
