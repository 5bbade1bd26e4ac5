// Part of the stand-in for GREX (GraitecModelExchange, Graitec's COM library): a type of the objects GREXModelClass reads.
namespace GraitecModelExchange
{
    /// <summary>
    /// A part of a GTC model with an ACIS solid: what linear, surface and special parts share.
    /// </summary>
    public abstract class GREXElement : GREXObject, IGREXMember, IGREXMember2, IGREXMember5, IGREXGeometryInfo, IGREXAcisInfo
    {
        /// <summary>
        /// Gets or sets the number.
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the role.
        /// </summary>
        public string Role { get; set; }

        /// <summary>
        /// Gets or sets the phase.
        /// </summary>
        public string Phase { get; set; }

        /// <summary>
        /// Gets or sets the assembly mark.
        /// </summary>
        public string Mark { get; set; }

        /// <summary>
        /// Gets or sets the single-part mark.
        /// </summary>
        public string SinglePartMark { get; set; }

        /// <summary>
        /// Gets or sets the material.
        /// </summary>
        public GREXMaterial Material { get; set; } = new GREXMaterial();

        /// <summary>
        /// Gets or sets 1 when the part is the main part of its assembly, else 0.
        /// </summary>
        public int IsMainPart { get; set; }

        /// <summary>
        /// Gets or sets the coating.
        /// </summary>
        public string Coating { get; set; }

        /// <summary>
        /// Gets or sets the weight in kg.
        /// </summary>
        public double Weight { get; set; }

        /// <summary>
        /// Gets or sets the fabrication station.
        /// </summary>
        public string FabricationStation { get; set; }

        /// <summary>
        /// Gets or sets the purchase order number.
        /// </summary>
        public string PONumber { get; set; }

        /// <summary>
        /// Gets or sets the requisition number.
        /// </summary>
        public string RequisitionNumber { get; set; }

        /// <summary>
        /// Gets or sets the supplier.
        /// </summary>
        public string Supplier { get; set; }

        /// <summary>
        /// Gets or sets the main part of the assembly the part belongs to, or null.
        /// </summary>
        public GREXMainPart MainPartEx { get; set; }

        /// <summary>
        /// Gets or sets the length (m).
        /// </summary>
        public double Length { get; set; }

        /// <summary>
        /// Gets or sets the width (m).
        /// </summary>
        public double Width { get; set; }

        /// <summary>
        /// Gets or sets the height (m).
        /// </summary>
        public double Height { get; set; }

        /// <summary>
        /// Gets or sets the painted area (m²).
        /// </summary>
        public double PaintedArea { get; set; }

        /// <summary>
        /// Gets or sets the volume (m³).
        /// </summary>
        public double Volume { get; set; }

        /// <summary>
        /// Gets or sets the exact weight (kg).
        /// </summary>
        public double ExactWeight { get; set; }

        /// <summary>
        /// Gets or sets the centre of gravity (m).
        /// </summary>
        public GREXGeometryPoint GravityCenter { get; set; } = new GREXGeometryPoint();

        /// <summary>
        /// Gets or sets the coordinate system that places the ACIS solid, or null.
        /// </summary>
        public GREXCoordinateSystem AmbassadorToCurrent { get; set; }
    }
}
