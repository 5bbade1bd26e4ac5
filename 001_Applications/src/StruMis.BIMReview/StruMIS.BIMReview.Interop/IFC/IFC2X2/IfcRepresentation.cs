namespace StruMIS.BIMReview.Interop.IFC.IFC2X2
{
    /// <summary>
    /// The IFC2X2 entity IfcRepresentation.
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
