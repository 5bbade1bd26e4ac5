namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcAxis1Placement.
    /// </summary>
    [StepAttributes("Axis")]
    public class IfcAxis1Placement : IfcPlacement
    {
        /// <summary>
        /// Parameter 2: Axis.
        /// </summary>
        public IfcDirection Axis { get; set; }
    }
}
