namespace StruMIS.BIMReview.Interop.IFC.IFC2X2
{
    /// <summary>
    /// The IFC2X2 entity IfcSurfaceStyle.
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
