namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcCircleHollowProfileDef.
    /// </summary>
    [StepAttributes("WallThickness")]
    public class IfcCircleHollowProfileDef : IfcCircleProfileDef
    {
        /// <summary>
        /// Parameter 5: WallThickness.
        /// </summary>
        public IfcPositiveLengthMeasure WallThickness { get; set; }
    }
}
