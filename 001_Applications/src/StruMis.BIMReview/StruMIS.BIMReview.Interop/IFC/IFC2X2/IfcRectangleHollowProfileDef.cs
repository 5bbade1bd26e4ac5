namespace StruMIS.BIMReview.Interop.IFC.IFC2X2
{
    /// <summary>
    /// The IFC2X2 entity IfcRectangleHollowProfileDef.
    /// </summary>
    [StepAttributes("WallThickness", "InnerFilletRadius", "OuterFilletRadius")]
    public class IfcRectangleHollowProfileDef : IfcRectangleProfileDef
    {
        /// <summary>
        /// Parameter 6: WallThickness.
        /// </summary>
        public IfcPositiveLengthMeasure WallThickness { get; set; }

        /// <summary>
        /// Parameter 7: InnerFilletRadius.
        /// </summary>
        public IfcPositiveLengthMeasure? InnerFilletRadius { get; set; }

        /// <summary>
        /// Parameter 8: OuterFilletRadius.
        /// </summary>
        public IfcPositiveLengthMeasure? OuterFilletRadius { get; set; }
    }
}
