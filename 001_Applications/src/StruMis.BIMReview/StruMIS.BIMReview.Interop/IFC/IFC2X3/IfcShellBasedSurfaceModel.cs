namespace StruMIS.BIMReview.Interop.IFC.IFC2X3
{
    /// <summary>
    /// The IFC2X3 entity IfcShellBasedSurfaceModel.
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
