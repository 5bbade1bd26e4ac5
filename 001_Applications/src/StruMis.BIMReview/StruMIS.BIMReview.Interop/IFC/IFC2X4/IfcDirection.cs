namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcDirection.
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
