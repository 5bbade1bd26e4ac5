namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcFaceBasedSurfaceModel.
    /// </summary>
    [StepAttributes("FbsmFaces")]
    public class IfcFaceBasedSurfaceModel : IfcGeometricRepresentationItem
    {
        /// <summary>
        /// Parameter 1: FbsmFaces.
        /// </summary>
        public IfcConnectedFaceSet[] FbsmFaces { get; set; }
    }
}
