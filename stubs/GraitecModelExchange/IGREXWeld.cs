// Stands in for GREX's IGREXWeld (GraitecModelExchange, Graitec's COM library): only the members GraitecImport calls.
namespace GraitecModelExchange
{
    /// <summary>
    /// A weld: a point, its contour and the objects it connects.
    /// </summary>
    public interface IGREXWeld
    {
        /// <summary>
        /// Gets the identifier.
        /// </summary>
        int ID { get; }

        /// <summary>
        /// Gets the weld point (m).
        /// </summary>
        GREXGeometryPoint Point { get; }

        /// <summary>
        /// Gets the number of contour points.
        /// </summary>
        int NbOfPoints { get; }

        /// <summary>
        /// Gets a contour point (m).
        /// </summary>
        GREXGeometryPoint get_ContourPoint(int index);

        /// <summary>
        /// Gets the thickness (m).
        /// </summary>
        double Thickness { get; }

        /// <summary>
        /// Gets where the weld is made (shop or site).
        /// </summary>
        string PlaceOfAssembly { get; }

        /// <summary>
        /// Gets the weld type code.
        /// </summary>
        int WeldType { get; }

        /// <summary>
        /// Gets the shape of the weld face.
        /// </summary>
        string FaceType { get; }

        /// <summary>
        /// Gets the number of objects the weld connects.
        /// </summary>
        int NbOfConnectedObjects { get; }

        /// <summary>
        /// Gets an object the weld connects.
        /// </summary>
        GREXObject get_ConnectedObject(int index);
    }
}
