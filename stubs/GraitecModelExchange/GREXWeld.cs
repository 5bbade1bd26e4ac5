// Part of the stand-in for GREX (GraitecModelExchange, Graitec's COM library): a type of the objects GREXModelClass reads.
using System.Collections.Generic;

namespace GraitecModelExchange
{
    /// <summary>
    /// A weld, read from a Weld element.
    /// </summary>
    public class GREXWeld : GREXObject, IGREXWeld
    {
        /// <summary>
        /// Gets or sets the weld point (m).
        /// </summary>
        public GREXGeometryPoint Point { get; set; } = new GREXGeometryPoint();

        /// <summary>
        /// Gets the contour points (m).
        /// </summary>
        public List<GREXGeometryPoint> ContourPoints { get; } = new List<GREXGeometryPoint>();

        /// <summary>
        /// Gets the number of contour points.
        /// </summary>
        public int NbOfPoints
        {
            get { return ContourPoints.Count; }
        }

        /// <summary>
        /// Gets a contour point (m).
        /// </summary>
        public GREXGeometryPoint get_ContourPoint(int index)
        {
            return ContourPoints[index];
        }

        /// <summary>
        /// Gets or sets the thickness (m).
        /// </summary>
        public double Thickness { get; set; }

        /// <summary>
        /// Gets or sets where the weld is made.
        /// </summary>
        public string PlaceOfAssembly { get; set; }

        /// <summary>
        /// Gets or sets the weld type code.
        /// </summary>
        public int WeldType { get; set; }

        /// <summary>
        /// Gets or sets the shape of the weld face.
        /// </summary>
        public string FaceType { get; set; }

        /// <summary>
        /// Gets the objects the weld connects (their IDs).
        /// </summary>
        public List<GREXObject> ConnectedObjects { get; } = new List<GREXObject>();

        /// <summary>
        /// Gets the number of objects the weld connects.
        /// </summary>
        public int NbOfConnectedObjects
        {
            get { return ConnectedObjects.Count; }
        }

        /// <summary>
        /// Gets an object the weld connects.
        /// </summary>
        public GREXObject get_ConnectedObject(int index)
        {
            return ConnectedObjects[index];
        }
    }
}
