namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcUShapeProfileDef.
    /// </summary>
    [StepAttributes("Depth", "FlangeWidth", "WebThickness", "FlangeThickness", "FilletRadius", "EdgeRadius", "FlangeSlope")]
    public class IfcUShapeProfileDef : IfcParameterizedProfileDef
    {
        /// <summary>
        /// Parameter 4: Depth.
        /// </summary>
        public IfcPositiveLengthMeasure Depth { get; set; }

        /// <summary>
        /// Parameter 5: FlangeWidth.
        /// </summary>
        public IfcPositiveLengthMeasure FlangeWidth { get; set; }

        /// <summary>
        /// Parameter 6: WebThickness.
        /// </summary>
        public IfcPositiveLengthMeasure WebThickness { get; set; }

        /// <summary>
        /// Parameter 7: FlangeThickness.
        /// </summary>
        public IfcPositiveLengthMeasure FlangeThickness { get; set; }

        /// <summary>
        /// Parameter 8: FilletRadius.
        /// </summary>
        public IfcNonNegativeLengthMeasure? FilletRadius { get; set; }

        /// <summary>
        /// Parameter 9: EdgeRadius.
        /// </summary>
        public IfcNonNegativeLengthMeasure? EdgeRadius { get; set; }

        /// <summary>
        /// Parameter 10: FlangeSlope.
        /// </summary>
        public IfcPlaneAngleMeasure? FlangeSlope { get; set; }
    }
}
