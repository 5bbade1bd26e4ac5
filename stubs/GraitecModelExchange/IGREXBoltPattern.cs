// Stands in for GREX's IGREXBoltPattern (GraitecModelExchange, Graitec's COM library): only the members GraitecImport calls.
namespace GraitecModelExchange
{
    /// <summary>
    /// A rectangular pattern of bolts of one bolt set.
    /// </summary>
    public interface IGREXBoltPattern
    {
        /// <summary>
        /// Gets the identifier.
        /// </summary>
        int ID { get; }

        /// <summary>
        /// Gets the bolt set.
        /// </summary>
        string BoltSet { get; }

        /// <summary>
        /// Gets the coordinate system at the centre of the pattern (origin in m).
        /// </summary>
        GREXCoordinateSystem CoordinateSystem { get; }

        /// <summary>
        /// Gets the spacing along X (m).
        /// </summary>
        double DistanceOnX { get; }

        /// <summary>
        /// Gets the spacing along Y (m).
        /// </summary>
        double DistanceOnY { get; }

        /// <summary>
        /// Gets the number of bolts along X.
        /// </summary>
        int NumberOnX { get; }

        /// <summary>
        /// Gets the number of bolts along Y.
        /// </summary>
        int NumberOnY { get; }

        /// <summary>
        /// Gets the material.
        /// </summary>
        string Material { get; }

        /// <summary>
        /// Gets the bolt length (m).
        /// </summary>
        double Length { get; }

        /// <summary>
        /// Gets the bolt diameter (m).
        /// </summary>
        double Diameter { get; }

        /// <summary>
        /// Gets the bolt type.
        /// </summary>
        string Type { get; }

        /// <summary>
        /// Gets where the bolts are fitted (shop or site).
        /// </summary>
        string PlaceOfAssembly { get; }

        /// <summary>
        /// Gets the number of objects the pattern connects.
        /// </summary>
        int NbOfConnectedObjects { get; }

        /// <summary>
        /// Gets an object the pattern connects.
        /// </summary>
        GREXObject get_ConnectedObject(int index);
    }
}
