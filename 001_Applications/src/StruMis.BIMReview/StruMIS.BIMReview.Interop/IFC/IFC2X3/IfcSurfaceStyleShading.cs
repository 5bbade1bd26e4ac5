namespace StruMIS.BIMReview.Interop.IFC.IFC2X3
{
    /// <summary>
    /// The IFC2X3 entity IfcSurfaceStyleShading.
    /// </summary>
    [StepAttributes("SurfaceColour")]
    public class IfcSurfaceStyleShading : StepEntity, IfcSurfaceStyleElementSelect
    {
        /// <summary>
        /// Parameter 1: SurfaceColour.
        /// </summary>
        public IfcColourRgb SurfaceColour { get; set; }
    }
}
