namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcConversionBasedUnit.
    /// </summary>
    [StepAttributes(null, "ConversionFactor")]
    public class IfcConversionBasedUnit : IfcNamedUnit
    {
        /// <summary>
        /// Parameter 4: ConversionFactor.
        /// </summary>
        public IfcMeasureWithUnit ConversionFactor { get; set; }
    }
}
