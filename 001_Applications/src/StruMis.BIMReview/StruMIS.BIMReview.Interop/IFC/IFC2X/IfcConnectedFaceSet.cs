namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcConnectedFaceSet.
    /// </summary>
    [StepAttributes("CfsFaces")]
    public class IfcConnectedFaceSet : IfcTopologicalRepresentationItem
    {
        /// <summary>
        /// Parameter 1: CfsFaces.
        /// </summary>
        public IfcFace[] CfsFaces { get; set; }
    }
}
