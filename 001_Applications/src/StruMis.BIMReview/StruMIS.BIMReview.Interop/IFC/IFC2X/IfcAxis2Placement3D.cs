namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcAxis2Placement3D.
    /// </summary>
    [StepAttributes("Axis", "RefDirection")]
    public class IfcAxis2Placement3D : IfcPlacement, IfcAxis2Placement
    {
        /// <summary>
        /// Parameter 2: Axis.
        /// </summary>
        public IfcDirection Axis { get; set; }

        /// <summary>
        /// Parameter 3: RefDirection.
        /// </summary>
        public IfcDirection RefDirection { get; set; }
    }
}
