namespace StruMIS.BIMReview.Interop.IFC.IFC2X3
{
    /// <summary>
    /// The IFC2X3 entity IfcQuantityCount.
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
