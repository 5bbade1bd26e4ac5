namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcDirection.
    /// </summary>
    [StepAttributes("DirectionRatios")]
    public class IfcDirection : IfcGeometricRepresentationItem
    {
        /// <summary>
        /// Parameter 1: DirectionRatios.
        /// </summary>
        public double[] DirectionRatios { get; set; }
    }
}
