namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcArbitraryClosedProfileDef.
    /// </summary>
    [StepAttributes("OuterCurve")]
    public class IfcArbitraryClosedProfileDef : IfcProfileDef
    {
        /// <summary>
        /// Parameter 3: OuterCurve.
        /// </summary>
        public IfcCurve OuterCurve { get; set; }
    }
}
