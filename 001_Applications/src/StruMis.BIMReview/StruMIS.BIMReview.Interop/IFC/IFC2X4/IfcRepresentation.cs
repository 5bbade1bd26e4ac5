namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcRepresentation.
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
