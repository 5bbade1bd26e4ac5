namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcFaceBound.
    /// </summary>
    [StepAttributes("Bound", "Orientation")]
    public class IfcFaceBound : IfcTopologicalRepresentationItem
    {
        /// <summary>
        /// Parameter 1: Bound.
        /// </summary>
        public IfcLoop Bound { get; set; }

        /// <summary>
        /// Parameter 2: Orientation.
        /// </summary>
        public bool Orientation { get; set; }
    }
}
