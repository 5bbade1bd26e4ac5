namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcPhysicalQuantity.
    /// </summary>
    [StepAttributes("Name", null)]
    public abstract class IfcPhysicalQuantity : StepEntity
    {
        /// <summary>
        /// Parameter 1: Name.
        /// </summary>
        public IfcLabel Name { get; set; }
    }
}
