namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcSurfaceStyle.
    /// </summary>
    [StepAttributes(null, "Styles")]
    public class IfcSurfaceStyle : IfcPresentationStyle, IfcPresentationStyleSelect
    {
        /// <summary>
        /// Parameter 3: Styles.
        /// </summary>
        public IfcSurfaceStyleElementSelect[] Styles { get; set; }
    }
}
