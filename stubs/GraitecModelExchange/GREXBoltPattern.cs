// Part of the stand-in for GREX (GraitecModelExchange, Graitec's COM library): a type of the objects GREXModelClass reads.
using System.Collections.Generic;

namespace GraitecModelExchange
{
    /// <summary>
    /// A rectangular bolt pattern, read from a BoltPattern element.
    /// </summary>
    public class GREXBoltPattern : GREXObject, IGREXBoltPattern
    {
        /// <summary>
        /// Gets or sets the bolt set.
        /// </summary>
        public string BoltSet { get; set; }

        /// <summary>
        /// Gets or sets the coordinate system at the centre of the pattern (origin in m).
        /// </summary>
        public GREXCoordinateSystem CoordinateSystem { get; set; }

        /// <summary>
        /// Gets or sets the spacing along X (m).
        /// </summary>
        public double DistanceOnX { get; set; }

        /// <summary>
        /// Gets or sets the spacing along Y (m).
        /// </summary>
        public double DistanceOnY { get; set; }

        /// <summary>
        /// Gets or sets the number of bolts along X.
        /// </summary>
        public int NumberOnX { get; set; }

        /// <summary>
        /// Gets or sets the number of bolts along Y.
        /// </summary>
        public int NumberOnY { get; set; }

        /// <summary>
        /// Gets or sets the material.
        /// </summary>
        public string Material { get; set; }

        /// <summary>
        /// Gets or sets the bolt length (m).
        /// </summary>
        public double Length { get; set; }

        /// <summary>
        /// Gets or sets the bolt diameter (m).
        /// </summary>
        public double Diameter { get; set; }

        /// <summary>
        /// Gets or sets the bolt type.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets where the bolts are fitted.
        /// </summary>
        public string PlaceOfAssembly { get; set; }

        /// <summary>
        /// Gets the objects the pattern connects (their IDs).
        /// </summary>
        public List<GREXObject> ConnectedObjects { get; } = new List<GREXObject>();

        /// <summary>
        /// Gets the number of objects the pattern connects.
        /// </summary>
        public int NbOfConnectedObjects
        {
            get { return ConnectedObjects.Count; }
        }

        /// <summary>
        /// Gets an object the pattern connects.
        /// </summary>
        public GREXObject get_ConnectedObject(int index)
        {
            return ConnectedObjects[index];
        }
    }
}
