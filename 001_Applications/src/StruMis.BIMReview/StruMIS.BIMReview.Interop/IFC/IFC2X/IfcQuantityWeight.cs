namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcQuantityWeight.
    /// </summary>
    [StepAttributes("WeightValue")]
    public class IfcQuantityWeight : IfcPhysicalQuantity
    {
        /// <summary>
        /// Parameter 4: WeightValue.
        /// </summary>
        public IfcMassMeasure WeightValue { get; set; }
    }
}
