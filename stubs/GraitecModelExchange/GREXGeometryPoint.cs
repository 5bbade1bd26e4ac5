// Stands in for GREX's GREXGeometryPoint (GraitecModelExchange, Graitec's COM library): only the members GraitecImport calls.
namespace GraitecModelExchange
{
    /// <summary>
    /// A point (m).
    /// </summary>
    public class GREXGeometryPoint
    {
        /// <summary>
        /// Gets or sets X.
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// Gets or sets Y.
        /// </summary>
        public double Y { get; set; }

        /// <summary>
        /// Gets or sets Z.
        /// </summary>
        public double Z { get; set; }
    }
}
