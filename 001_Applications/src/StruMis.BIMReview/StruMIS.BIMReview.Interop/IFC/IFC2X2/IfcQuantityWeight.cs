namespace StruMIS.BIMReview.Interop.IFC.IFC2X2
{
    /// <summary>
    /// The IFC2X2 entity IfcQuantityWeight.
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
