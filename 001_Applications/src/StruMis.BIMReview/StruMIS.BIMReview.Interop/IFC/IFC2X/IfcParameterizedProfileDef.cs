namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcParameterizedProfileDef.
    /// </summary>
    [StepAttributes("Position")]
    public abstract class IfcParameterizedProfileDef : IfcProfileDef
    {
        /// <summary>
        /// Parameter 3: Position.
        /// </summary>
        public IfcAxis2Placement2D Position { get; set; }
    }
}
