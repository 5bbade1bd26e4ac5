namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcElementarySurface.
    /// </summary>
    [StepAttributes("Position")]
    public abstract class IfcElementarySurface : IfcSurface
    {
        /// <summary>
        /// Parameter 1: Position.
        /// </summary>
        public IfcAxis2Placement3D Position { get; set; }
    }
}
