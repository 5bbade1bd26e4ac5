// Stands in for GREX's GREXGeometryVector (GraitecModelExchange, Graitec's COM library): only the members GraitecImport calls.
namespace GraitecModelExchange
{
    /// <summary>
    /// A direction.
    /// </summary>
    public class GREXGeometryVector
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
