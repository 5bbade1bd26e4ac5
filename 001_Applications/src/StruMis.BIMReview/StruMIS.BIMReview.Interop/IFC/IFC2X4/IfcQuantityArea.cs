namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcQuantityArea.
    /// </summary>
    [StepAttributes("AreaValue")]
    public class IfcQuantityArea : IfcPhysicalSimpleQuantity
    {
        /// <summary>
        /// Parameter 4: AreaValue.
        /// </summary>
        public IfcAreaMeasure AreaValue { get; set; }
    }
}
