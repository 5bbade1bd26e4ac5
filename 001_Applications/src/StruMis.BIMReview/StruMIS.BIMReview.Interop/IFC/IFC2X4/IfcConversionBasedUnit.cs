namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcConversionBasedUnit.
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
