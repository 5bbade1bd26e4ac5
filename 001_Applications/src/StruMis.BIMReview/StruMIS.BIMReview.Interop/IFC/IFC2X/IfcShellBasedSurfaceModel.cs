namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcShellBasedSurfaceModel.
    /// </summary>
    [StepAttributes("SbsmBoundary")]
    public class IfcShellBasedSurfaceModel : IfcGeometricRepresentationItem
    {
        /// <summary>
        /// Parameter 1: SbsmBoundary.
        /// </summary>
        public IfcShell[] SbsmBoundary { get; set; }
    }
}
