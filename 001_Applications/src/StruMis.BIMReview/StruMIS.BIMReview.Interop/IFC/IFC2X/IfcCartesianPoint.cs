namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcCartesianPoint.
    /// </summary>
    [StepAttributes("Coordinates")]
    public class IfcCartesianPoint : IfcPoint, IfcTrimmingSelect
    {
        /// <summary>
        /// Parameter 1: Coordinates.
        /// </summary>
        public IfcLengthMeasure[] Coordinates { get; set; }
    }
}
