namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcPlacement.
    /// </summary>
    [StepAttributes("Location")]
    public abstract class IfcPlacement : IfcGeometricRepresentationItem
    {
        /// <summary>
        /// Parameter 1: Location.
        /// </summary>
        public IfcCartesianPoint Location { get; set; }
    }
}
