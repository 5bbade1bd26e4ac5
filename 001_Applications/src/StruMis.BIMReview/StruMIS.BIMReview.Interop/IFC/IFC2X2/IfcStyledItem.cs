namespace StruMIS.BIMReview.Interop.IFC.IFC2X2
{
    /// <summary>
    /// The IFC2X2 entity IfcStyledItem.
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
        public IfcPresentationStyleAssignment[] Styles { get; set; }
    }
}
