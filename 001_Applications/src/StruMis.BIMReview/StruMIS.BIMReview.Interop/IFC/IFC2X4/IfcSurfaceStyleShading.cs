namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcSurfaceStyleShading.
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
