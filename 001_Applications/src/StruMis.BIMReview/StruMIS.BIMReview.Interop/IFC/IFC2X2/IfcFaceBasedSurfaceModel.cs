namespace StruMIS.BIMReview.Interop.IFC.IFC2X2
{
    /// <summary>
    /// The IFC2X2 entity IfcFaceBasedSurfaceModel.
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
