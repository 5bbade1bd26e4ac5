namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcColourRgb.
    /// </summary>
    [StepAttributes("Red", "Green", "Blue")]
    public class IfcColourRgb : IfcColourSpecification
    {
        /// <summary>
        /// Parameter 2: Red.
        /// </summary>
        public IfcNormalisedRatioMeasure Red { get; set; }

        /// <summary>
        /// Parameter 3: Green.
        /// </summary>
        public IfcNormalisedRatioMeasure Green { get; set; }

        /// <summary>
        /// Parameter 4: Blue.
        /// </summary>
        public IfcNormalisedRatioMeasure Blue { get; set; }
    }
}
