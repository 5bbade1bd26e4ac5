namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcConic.
    /// </summary>
    [StepAttributes("Position")]
    public abstract class IfcConic : IfcCurve
    {
        /// <summary>
        /// Parameter 1: Position.
        /// </summary>
        public IfcAxis2Placement Position { get; set; }
    }
}
