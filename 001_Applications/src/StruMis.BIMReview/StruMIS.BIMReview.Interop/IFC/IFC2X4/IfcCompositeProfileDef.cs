namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcCompositeProfileDef.
    /// </summary>
    [StepAttributes("Profiles")]
    public class IfcCompositeProfileDef : IfcProfileDef
    {
        /// <summary>
        /// Parameter 3: Profiles.
        /// </summary>
        public IfcProfileDef[] Profiles { get; set; }
    }
}
