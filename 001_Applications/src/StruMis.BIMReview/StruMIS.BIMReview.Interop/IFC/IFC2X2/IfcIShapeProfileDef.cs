namespace StruMIS.BIMReview.Interop.IFC.IFC2X2
{
    /// <summary>
    /// The IFC2X2 entity IfcIShapeProfileDef.
    /// </summary>
    [StepAttributes("OverallWidth", "OverallDepth", "WebThickness", "FlangeThickness", "FilletRadius")]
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
        public IfcPositiveLengthMeasure? FilletRadius { get; set; }
    }
}
