namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcLShapeProfileDef.
    /// </summary>
    [StepAttributes("Depth", "Width", "Thickness", "FilletRadius", "EdgeRadius", "LegSlope")]
    public class IfcLShapeProfileDef : IfcParameterizedProfileDef
    {
        /// <summary>
        /// Parameter 4: Depth.
        /// </summary>
        public IfcPositiveLengthMeasure Depth { get; set; }

        /// <summary>
        /// Parameter 5: Width.
        /// </summary>
        public IfcPositiveLengthMeasure? Width { get; set; }

        /// <summary>
        /// Parameter 6: Thickness.
        /// </summary>
        public IfcPositiveLengthMeasure Thickness { get; set; }

        /// <summary>
        /// Parameter 7: FilletRadius.
        /// </summary>
        public IfcNonNegativeLengthMeasure? FilletRadius { get; set; }

        /// <summary>
        /// Parameter 8: EdgeRadius.
        /// </summary>
        public IfcNonNegativeLengthMeasure? EdgeRadius { get; set; }

        /// <summary>
        /// Parameter 9: LegSlope.
        /// </summary>
        public IfcPlaneAngleMeasure? LegSlope { get; set; }
    }
}
