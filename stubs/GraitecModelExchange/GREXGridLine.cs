// Part of the stand-in for GREX (GraitecModelExchange, Graitec's COM library): a type of the objects GREXModelClass reads.
namespace GraitecModelExchange
{
    /// <summary>
    /// A grid line: its name and end points (m).
    /// </summary>
    public class GREXGridLine
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the start point.
        /// </summary>
        public GREXGeometryPoint Start { get; set; }

        /// <summary>
        /// Gets or sets the end point.
        /// </summary>
        public GREXGeometryPoint End { get; set; }
    }
}
