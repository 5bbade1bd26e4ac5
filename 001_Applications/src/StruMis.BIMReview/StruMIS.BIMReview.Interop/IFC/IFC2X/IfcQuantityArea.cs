namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcQuantityArea.
    /// </summary>
    [StepAttributes("AreaValue")]
    public class IfcQuantityArea : IfcPhysicalQuantity
    {
        /// <summary>
        /// Parameter 4: AreaValue.
        /// </summary>
        public IfcAreaMeasure AreaValue { get; set; }
    }
}
