namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcQuantityCount.
    /// </summary>
    [StepAttributes("CountValue")]
    public class IfcQuantityCount : IfcPhysicalQuantity
    {
        /// <summary>
        /// Parameter 4: CountValue.
        /// </summary>
        public IfcCountMeasure CountValue { get; set; }
    }
}
