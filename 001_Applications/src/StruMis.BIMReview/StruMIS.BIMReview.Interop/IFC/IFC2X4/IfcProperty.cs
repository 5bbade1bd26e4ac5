namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcProperty.
    /// </summary>
    [StepAttributes("Name", null)]
    public abstract class IfcProperty : StepEntity
    {
        /// <summary>
        /// Parameter 1: Name.
        /// </summary>
        public IfcIdentifier Name { get; set; }
    }
}
