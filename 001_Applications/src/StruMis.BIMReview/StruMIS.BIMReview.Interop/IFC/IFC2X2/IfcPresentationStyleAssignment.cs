namespace StruMIS.BIMReview.Interop.IFC.IFC2X2
{
    /// <summary>
    /// The IFC2X2 entity IfcPresentationStyleAssignment.
    /// </summary>
    [StepAttributes("Styles")]
    public class IfcPresentationStyleAssignment : StepEntity
    {
        /// <summary>
        /// Parameter 1: Styles.
        /// </summary>
        public IfcPresentationStyleSelect[] Styles { get; set; }
    }
}
