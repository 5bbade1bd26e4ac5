namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcArbitraryClosedProfileDef.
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
