namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcFace.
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
