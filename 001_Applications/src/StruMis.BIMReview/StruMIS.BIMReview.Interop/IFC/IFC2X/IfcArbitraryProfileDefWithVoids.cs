namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcArbitraryProfileDefWithVoids.
    /// </summary>
    [StepAttributes("InnerCurves")]
    public class IfcArbitraryProfileDefWithVoids : IfcArbitraryClosedProfileDef
    {
        /// <summary>
        /// Parameter 4: InnerCurves.
        /// </summary>
        public IfcCurve[] InnerCurves { get; set; }
    }
}
