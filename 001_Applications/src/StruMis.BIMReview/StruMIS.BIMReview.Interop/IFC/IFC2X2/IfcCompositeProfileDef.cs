namespace StruMIS.BIMReview.Interop.IFC.IFC2X2
{
    /// <summary>
    /// The IFC2X2 entity IfcCompositeProfileDef.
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
