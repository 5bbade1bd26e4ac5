namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcLocalPlacement.
    /// </summary>
    [StepAttributes("PlacementRelTo", "RelativePlacement")]
    public class IfcLocalPlacement : IfcObjectPlacement
    {
        /// <summary>
        /// Parameter 1: PlacementRelTo.
        /// </summary>
        public IfcObjectPlacement PlacementRelTo { get; set; }

        /// <summary>
        /// Parameter 2: RelativePlacement.
        /// </summary>
        public IfcAxis2Placement RelativePlacement { get; set; }
    }
}
