namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcPresentationStyleAssignment.
    /// </summary>
    [StepAttributes("Styles")]
    public class IfcPresentationStyleAssignment : StepEntity, IfcStyleAssignmentSelect
    {
        /// <summary>
        /// Parameter 1: Styles.
        /// </summary>
        public IfcPresentationStyleSelect[] Styles { get; set; }
    }
}
