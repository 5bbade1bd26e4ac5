namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcExtrudedAreaSolid.
    /// </summary>
    [StepAttributes("ExtrudedDirection", "Depth")]
    public class IfcExtrudedAreaSolid : IfcSweptAreaSolid
    {
        /// <summary>
        /// Parameter 3: ExtrudedDirection.
        /// </summary>
        public IfcDirection ExtrudedDirection { get; set; }

        /// <summary>
        /// Parameter 4: Depth.
        /// </summary>
        public IfcPositiveLengthMeasure Depth { get; set; }
    }
}
