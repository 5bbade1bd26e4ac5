namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The entity IfcCompositeProfileDef, which IFC2x2 added: the IFC2X converter reads it, so files that carry it are read too.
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
