namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcConic.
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
