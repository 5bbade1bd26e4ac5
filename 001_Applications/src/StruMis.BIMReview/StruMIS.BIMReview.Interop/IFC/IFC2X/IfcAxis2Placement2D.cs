namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcAxis2Placement2D.
    /// </summary>
    [StepAttributes("RefDirection")]
    public class IfcAxis2Placement2D : IfcPlacement, IfcAxis2Placement
    {
        /// <summary>
        /// Parameter 2: RefDirection.
        /// </summary>
        public IfcDirection RefDirection { get; set; }
    }
}
