namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcRectangleProfileDef.
    /// </summary>
    [StepAttributes("XDim", "YDim")]
    public class IfcRectangleProfileDef : IfcParameterizedProfileDef
    {
        /// <summary>
        /// Parameter 4: XDim.
        /// </summary>
        public IfcPositiveLengthMeasure XDim { get; set; }

        /// <summary>
        /// Parameter 5: YDim.
        /// </summary>
        public IfcPositiveLengthMeasure YDim { get; set; }
    }
}
