namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcPolyline.
    /// </summary>
    [StepAttributes("Points")]
    public class IfcPolyline : IfcBoundedCurve
    {
        /// <summary>
        /// Parameter 1: Points.
        /// </summary>
        public IfcCartesianPoint[] Points { get; set; }
    }
}
