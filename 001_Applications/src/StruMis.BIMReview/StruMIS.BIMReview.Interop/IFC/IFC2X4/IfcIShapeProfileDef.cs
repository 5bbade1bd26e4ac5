namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcIShapeProfileDef.
    /// </summary>
    [StepAttributes("OverallWidth", "OverallDepth", "WebThickness", "FlangeThickness", "FilletRadius", "FlangeEdgeRadius", "FlangeSlope")]
    public class IfcIShapeProfileDef : IfcParameterizedProfileDef
    {
        /// <summary>
        /// Parameter 4: OverallWidth.
        /// </summary>
        public IfcPositiveLengthMeasure OverallWidth { get; set; }

        /// <summary>
        /// Parameter 5: OverallDepth.
        /// </summary>
        public IfcPositiveLengthMeasure OverallDepth { get; set; }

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
        /// Parameter 10: FlangeSlope.
        /// </summary>
        public IfcPlaneAngleMeasure? FlangeSlope { get; set; }
    }
}
