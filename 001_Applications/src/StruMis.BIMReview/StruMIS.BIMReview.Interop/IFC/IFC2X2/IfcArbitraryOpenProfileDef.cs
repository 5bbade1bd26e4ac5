namespace StruMIS.BIMReview.Interop.IFC.IFC2X2
{
    /// <summary>
    /// The IFC2X2 entity IfcArbitraryOpenProfileDef.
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
