namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcRectangleHollowProfileDef.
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
        public IfcNonNegativeLengthMeasure? InnerFilletRadius { get; set; }

        /// <summary>
        /// Parameter 8: OuterFilletRadius.
        /// </summary>
        public IfcNonNegativeLengthMeasure? OuterFilletRadius { get; set; }
    }
}
