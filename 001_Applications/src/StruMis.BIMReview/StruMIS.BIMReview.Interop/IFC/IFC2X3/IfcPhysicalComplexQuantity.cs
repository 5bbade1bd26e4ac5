namespace StruMIS.BIMReview.Interop.IFC.IFC2X3
{
    /// <summary>
    /// The IFC2X3 entity IfcPhysicalComplexQuantity.
    /// </summary>
    [StepAttributes("HasQuantities")]
    public class IfcPhysicalComplexQuantity : IfcPhysicalQuantity
    {
        /// <summary>
        /// Parameter 3: HasQuantities.
        /// </summary>
        public IfcPhysicalQuantity[] HasQuantities { get; set; }
    }
}
