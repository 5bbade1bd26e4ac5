namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcCircle.
    /// </summary>
    [StepAttributes("Radius")]
    public class IfcCircle : IfcConic
    {
        /// <summary>
        /// Parameter 2: Radius.
        /// </summary>
        public IfcPositiveLengthMeasure Radius { get; set; }
    }
}
