namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcProfileDef.
    /// </summary>
    [StepAttributes(null, "ProfileName")]
    public abstract class IfcProfileDef : StepEntity
    {
        /// <summary>
        /// Parameter 2: ProfileName.
        /// </summary>
        public IfcLabel? ProfileName { get; set; }
    }
}
