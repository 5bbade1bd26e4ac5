namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcQuantityTime.
    /// </summary>
    [StepAttributes("TimeValue")]
    public class IfcQuantityTime : IfcPhysicalSimpleQuantity
    {
        /// <summary>
        /// Parameter 4: TimeValue.
        /// </summary>
        public IfcTimeMeasure TimeValue { get; set; }
    }
}
