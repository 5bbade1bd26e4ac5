// Stands in for GREX's IGREXAcisInfo (GraitecModelExchange, Graitec's COM library): only the members GraitecImport calls.
namespace GraitecModelExchange
{
    /// <summary>
    /// An object whose ACIS solid is placed by a coordinate system.
    /// </summary>
    public interface IGREXAcisInfo
    {
        /// <summary>
        /// Gets the coordinate system that places the ACIS solid in the model (origin in m).
        /// </summary>
        GREXCoordinateSystem AmbassadorToCurrent { get; }
    }
}
