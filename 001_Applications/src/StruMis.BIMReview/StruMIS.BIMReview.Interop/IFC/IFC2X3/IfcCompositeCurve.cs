namespace StruMIS.BIMReview.Interop.IFC.IFC2X3
{
    /// <summary>
    /// The IFC2X3 entity IfcCompositeCurve.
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
