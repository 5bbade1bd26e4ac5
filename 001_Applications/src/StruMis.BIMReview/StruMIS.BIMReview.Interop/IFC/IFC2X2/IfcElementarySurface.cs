namespace StruMIS.BIMReview.Interop.IFC.IFC2X2
{
    /// <summary>
    /// The IFC2X2 entity IfcElementarySurface.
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
