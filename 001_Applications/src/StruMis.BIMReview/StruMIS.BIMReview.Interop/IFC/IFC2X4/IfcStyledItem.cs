namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcStyledItem.
    /// </summary>
    [StepAttributes("Item", "Styles")]
    public class IfcStyledItem : IfcRepresentationItem
    {
        /// <summary>
        /// Parameter 1: Item.
        /// </summary>
        public IfcRepresentationItem Item { get; set; }

        /// <summary>
        /// Parameter 2: Styles.
        /// </summary>
        public IfcStyleAssignmentSelect[] Styles { get; set; }
    }
}
