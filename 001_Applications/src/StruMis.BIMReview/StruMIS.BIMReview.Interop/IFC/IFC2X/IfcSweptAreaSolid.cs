namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcSweptAreaSolid.
    /// </summary>
    [StepAttributes("SweptArea", "Position")]
    public abstract class IfcSweptAreaSolid : IfcSolidModel
    {
        /// <summary>
        /// Parameter 1: SweptArea.
        /// </summary>
        public IfcProfileDef SweptArea { get; set; }

        /// <summary>
        /// Parameter 2: Position.
        /// </summary>
        public IfcAxis2Placement3D Position { get; set; }
    }
}
