namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcTShapeProfileDef.
    /// </summary>
    [StepAttributes("Depth", "FlangeWidth", "WebThickness", "FlangeThickness", "FilletRadius", "FlangeEdgeRadius", "WebEdgeRadius", "WebSlope", "FlangeSlope")]
    public class IfcTShapeProfileDef : IfcParameterizedProfileDef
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
        /// Parameter 9: FlangeEdgeRadius.
        /// </summary>
        public IfcNonNegativeLengthMeasure? FlangeEdgeRadius { get; set; }

        /// <summary>
        /// Parameter 10: WebEdgeRadius.
        /// </summary>
        public IfcNonNegativeLengthMeasure? WebEdgeRadius { get; set; }

        /// <summary>
        /// Parameter 11: WebSlope.
        /// </summary>
        public IfcPlaneAngleMeasure? WebSlope { get; set; }

        /// <summary>
        /// Parameter 12: FlangeSlope.
        /// </summary>
        public IfcPlaneAngleMeasure? FlangeSlope { get; set; }
    }
}
