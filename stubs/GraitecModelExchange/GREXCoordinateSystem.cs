// Stands in for GREX's GREXCoordinateSystem (GraitecModelExchange, Graitec's COM library): only the members GraitecImport calls.
namespace GraitecModelExchange
{
    /// <summary>
    /// A coordinate system: an origin (m) and the X and Y axes; Z is X × Y.
    /// </summary>
    public class GREXCoordinateSystem
    {
        /// <summary>
        /// Gets or sets the origin.
        /// </summary>
        public GREXGeometryPoint Origin { get; set; }

        /// <summary>
        /// Gets or sets the X axis.
        /// </summary>
        public GREXGeometryVector Xaxis { get; set; }

        /// <summary>
        /// Gets or sets the Y axis.
        /// </summary>
        public GREXGeometryVector Yaxis { get; set; }
    }
}
