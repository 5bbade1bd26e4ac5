// Part of the stand-in for GREX (GraitecModelExchange, Graitec's COM library): a type of the objects GREXModelClass reads.
namespace GraitecModelExchange
{
    /// <summary>
    /// A material.
    /// </summary>
    public class GREXMaterial
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the density (kg/m³).
        /// </summary>
        public double Density { get; set; }

        /// <summary>
        /// Gets or sets the kind of material.
        /// </summary>
        public eMaterialType MaterialType { get; set; }
    }
}
