namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcCenterLineProfileDef.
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
