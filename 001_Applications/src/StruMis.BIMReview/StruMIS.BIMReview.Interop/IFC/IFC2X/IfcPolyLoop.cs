namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcPolyLoop.
    /// </summary>
    [StepAttributes("Polygon")]
    public class IfcPolyLoop : IfcLoop
    {
        /// <summary>
        /// Parameter 1: Polygon.
        /// </summary>
        public IfcCartesianPoint[] Polygon { get; set; }
    }
}
