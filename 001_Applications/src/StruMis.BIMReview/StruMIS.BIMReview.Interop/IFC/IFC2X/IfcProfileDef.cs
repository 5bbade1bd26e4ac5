namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcProfileDef.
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
