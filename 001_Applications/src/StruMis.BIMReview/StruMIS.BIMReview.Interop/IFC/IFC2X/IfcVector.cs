namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcVector.
    /// </summary>
    [StepAttributes("Orientation", "Magnitude")]
    public class IfcVector : IfcGeometricRepresentationItem
    {
        /// <summary>
        /// Parameter 1: Orientation.
        /// </summary>
        public IfcDirection Orientation { get; set; }

        /// <summary>
        /// Parameter 2: Magnitude.
        /// </summary>
        public IfcLengthMeasure Magnitude { get; set; }
    }
}
