namespace StruMIS.BIMReview.Interop.IFC.IFC2X2
{
    /// <summary>
    /// The IFC2X2 entity IfcSurfaceStyleShading.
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
