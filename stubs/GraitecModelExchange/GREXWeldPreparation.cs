// Part of the stand-in for GREX (GraitecModelExchange, Graitec's COM library): a type of the objects GREXModelClass reads.
namespace GraitecModelExchange
{
    /// <summary>
    /// A weld preparation, read from a WeldPreparation element.
    /// </summary>
    public class GREXWeldPreparation : GREXObject, IGREXWeldPreparation
    {
        /// <summary>
        /// Gets or sets the width (m).
        /// </summary>
        public double Width { get; set; }

        /// <summary>
        /// Gets or sets the height (m).
        /// </summary>
        public double Height { get; set; }

        /// <summary>
        /// Gets or sets the radius (m).
        /// </summary>
        public double Radius { get; set; }

        /// <summary>
        /// Gets or sets the preparation type.
        /// </summary>
        public string Type { get; set; }
    }
}
