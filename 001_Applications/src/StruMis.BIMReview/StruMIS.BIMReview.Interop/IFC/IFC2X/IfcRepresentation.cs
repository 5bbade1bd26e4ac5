namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcRepresentation.
    /// </summary>
    [StepAttributes(null, null, null, "Items")]
    public class IfcRepresentation : StepEntity
    {
        /// <summary>
        /// Parameter 4: Items.
        /// </summary>
        public IfcRepresentationItem[] Items { get; set; }
    }
}
