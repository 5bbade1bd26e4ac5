// Part of the stand-in for GREX (GraitecModelExchange, Graitec's COM library): a type of the objects GREXModelClass reads.
namespace GraitecModelExchange
{
    /// <summary>
    /// One bolt, read from a Bolt element.
    /// </summary>
    public class GREXBolt : GREXObject, IGREXBolt
    {
        /// <summary>
        /// Gets or sets the bolt set.
        /// </summary>
        public string BoltSet { get; set; }

        /// <summary>
        /// Gets or sets the coordinate system of the bolt (origin in m).
        /// </summary>
        public GREXCoordinateSystem CoordinateSystem { get; set; }
    }
}
