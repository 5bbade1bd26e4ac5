namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcCircleProfileDef.
    /// </summary>
    [StepAttributes("Radius")]
    public class IfcCircleProfileDef : IfcParameterizedProfileDef
    {
        /// <summary>
        /// Parameter 4: Radius.
        /// </summary>
        public IfcPositiveLengthMeasure Radius { get; set; }
    }
}
