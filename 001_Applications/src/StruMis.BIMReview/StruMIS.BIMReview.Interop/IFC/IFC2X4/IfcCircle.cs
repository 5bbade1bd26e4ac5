namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcCircle.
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
