namespace StruMIS.BIMReview.Interop.IFC.IFC2X2
{
    /// <summary>
    /// The IFC2X2 entity IfcQuantityCount.
    /// </summary>
    [StepAttributes("CountValue")]
    public class IfcQuantityCount : IfcPhysicalSimpleQuantity
    {
        /// <summary>
        /// Parameter 4: CountValue.
        /// </summary>
        public IfcCountMeasure CountValue { get; set; }
    }
}
