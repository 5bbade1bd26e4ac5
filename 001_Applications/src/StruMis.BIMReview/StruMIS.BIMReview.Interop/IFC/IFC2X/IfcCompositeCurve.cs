namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcCompositeCurve.
    /// </summary>
    [StepAttributes("Segments")]
    public class IfcCompositeCurve : IfcBoundedCurve
    {
        /// <summary>
        /// Parameter 1: Segments.
        /// </summary>
        public IfcCompositeCurveSegment[] Segments { get; set; }
    }
}
