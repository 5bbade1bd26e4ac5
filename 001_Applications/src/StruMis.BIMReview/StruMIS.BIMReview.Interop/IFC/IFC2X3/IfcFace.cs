namespace StruMIS.BIMReview.Interop.IFC.IFC2X3
{
    /// <summary>
    /// The IFC2X3 entity IfcFace.
    /// </summary>
    [StepAttributes("Bounds")]
    public class IfcFace : IfcTopologicalRepresentationItem
    {
        /// <summary>
        /// Parameter 1: Bounds.
        /// </summary>
        public IfcFaceBound[] Bounds { get; set; }
    }
}
