namespace StruMIS.BIMReview.Interop.IFC.IFC2X3
{
    /// <summary>
    /// The IFC2X3 entity IfcQuantityTime.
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
