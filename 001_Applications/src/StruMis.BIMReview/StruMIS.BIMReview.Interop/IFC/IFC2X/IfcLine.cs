namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcLine.
    /// </summary>
    [StepAttributes("Pnt", "Dir")]
    public class IfcLine : IfcCurve
    {
        /// <summary>
        /// Parameter 1: Pnt.
        /// </summary>
        public IfcCartesianPoint Pnt { get; set; }

        /// <summary>
        /// Parameter 2: Dir.
        /// </summary>
        public IfcVector Dir { get; set; }
    }
}
