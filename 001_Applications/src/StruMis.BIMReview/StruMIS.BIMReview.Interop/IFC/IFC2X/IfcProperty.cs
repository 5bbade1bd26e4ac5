namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcProperty.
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
