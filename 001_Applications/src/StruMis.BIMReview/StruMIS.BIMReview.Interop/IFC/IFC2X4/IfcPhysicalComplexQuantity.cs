namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcPhysicalComplexQuantity.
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
