namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcQuantityCount.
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
