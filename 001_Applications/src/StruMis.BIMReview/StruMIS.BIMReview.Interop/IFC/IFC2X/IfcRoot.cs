namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcRoot.
    /// </summary>
    [StepAttributes("GlobalId", null, "Name", "Description")]
    public abstract class IfcRoot : StepEntity
    {
        /// <summary>
        /// Parameter 1: GlobalId.
        /// </summary>
        public IfcGloballyUniqueId GlobalId { get; set; }

        /// <summary>
        /// Parameter 3: Name.
        /// </summary>
        public IfcLabel? Name { get; set; }

        /// <summary>
        /// Parameter 4: Description.
        /// </summary>
        public IfcText? Description { get; set; }
    }
}
