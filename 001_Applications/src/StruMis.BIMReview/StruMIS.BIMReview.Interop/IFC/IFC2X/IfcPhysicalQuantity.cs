namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcPhysicalQuantity: in IFC2x it holds the Unit (parameter 3) that IFC2x2 moved to IfcPhysicalSimpleQuantity.
    /// </summary>
    [StepAttributes("Name", null, null)]
    public abstract class IfcPhysicalQuantity : StepEntity
    {
        /// <summary>
        /// Parameter 1: Name.
        /// </summary>
        public IfcLabel Name { get; set; }
    }
}
