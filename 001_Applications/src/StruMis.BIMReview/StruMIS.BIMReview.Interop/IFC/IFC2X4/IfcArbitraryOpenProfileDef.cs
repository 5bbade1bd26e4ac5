namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcArbitraryOpenProfileDef.
    /// </summary>
    [StepAttributes("Curve")]
    public class IfcArbitraryOpenProfileDef : IfcProfileDef
    {
        /// <summary>
        /// Parameter 3: Curve.
        /// </summary>
        public IfcBoundedCurve Curve { get; set; }
    }
}
