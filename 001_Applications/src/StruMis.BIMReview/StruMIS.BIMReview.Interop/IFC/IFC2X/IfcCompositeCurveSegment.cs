namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcCompositeCurveSegment.
    /// </summary>
    [StepAttributes(null, "SameSense", "ParentCurve")]
    public class IfcCompositeCurveSegment : IfcGeometricRepresentationItem
    {
        /// <summary>
        /// Parameter 2: SameSense.
        /// </summary>
        public bool SameSense { get; set; }

        /// <summary>
        /// Parameter 3: ParentCurve.
        /// </summary>
        public IfcCurve ParentCurve { get; set; }
    }
}
