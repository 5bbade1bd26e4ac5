namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcQuantityWeight.
    /// </summary>
    [StepAttributes("WeightValue")]
    public class IfcQuantityWeight : IfcPhysicalSimpleQuantity
    {
        /// <summary>
        /// Parameter 4: WeightValue.
        /// </summary>
        public IfcMassMeasure WeightValue { get; set; }
    }
}
