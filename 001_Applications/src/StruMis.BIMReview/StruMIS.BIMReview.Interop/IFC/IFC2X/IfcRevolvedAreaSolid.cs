namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcRevolvedAreaSolid.
    /// </summary>
    [StepAttributes("Axis", "Angle")]
    public class IfcRevolvedAreaSolid : IfcSweptAreaSolid
    {
        /// <summary>
        /// Parameter 3: Axis.
        /// </summary>
        public IfcAxis1Placement Axis { get; set; }

        /// <summary>
        /// Parameter 4: Angle.
        /// </summary>
        public IfcPlaneAngleMeasure Angle { get; set; }
    }
}
