namespace StruMIS.BIMReview.Interop.IFC.IFC2X2
{
    /// <summary>
    /// The IFC2X2 entity IfcCShapeProfileDef.
    /// </summary>
    [StepAttributes("Depth", "Width", "WallThickness", "Girth", "InternalFilletRadius")]
    public class IfcCShapeProfileDef : IfcParameterizedProfileDef
    {
        /// <summary>
        /// Parameter 4: Depth.
        /// </summary>
        public IfcPositiveLengthMeasure Depth { get; set; }

        /// <summary>
        /// Parameter 5: Width.
        /// </summary>
        public IfcPositiveLengthMeasure Width { get; set; }

        /// <summary>
        /// Parameter 6: WallThickness.
        /// </summary>
        public IfcPositiveLengthMeasure WallThickness { get; set; }

        /// <summary>
        /// Parameter 7: Girth.
        /// </summary>
        public IfcPositiveLengthMeasure Girth { get; set; }

        /// <summary>
        /// Parameter 8: InternalFilletRadius.
        /// </summary>
        public IfcPositiveLengthMeasure? InternalFilletRadius { get; set; }
    }
}
