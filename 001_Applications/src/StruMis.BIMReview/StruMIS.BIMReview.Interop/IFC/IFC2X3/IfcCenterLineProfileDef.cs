namespace StruMIS.BIMReview.Interop.IFC.IFC2X3
{
    /// <summary>
    /// The IFC2X3 entity IfcCenterLineProfileDef.
    /// </summary>
    [StepAttributes("Thickness")]
    public class IfcCenterLineProfileDef : IfcArbitraryOpenProfileDef
    {
        /// <summary>
        /// Parameter 4: Thickness.
        /// </summary>
        public IfcPositiveLengthMeasure Thickness { get; set; }
    }
}
