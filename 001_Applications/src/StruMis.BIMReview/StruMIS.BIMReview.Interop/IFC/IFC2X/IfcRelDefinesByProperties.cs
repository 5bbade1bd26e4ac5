namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcRelDefinesByProperties.
    /// </summary>
    [StepAttributes("RelatingPropertyDefinition")]
    public class IfcRelDefinesByProperties : IfcRelDefines
    {
        /// <summary>
        /// Parameter 6: RelatingPropertyDefinition.
        /// </summary>
        public IfcPropertySetDefinition RelatingPropertyDefinition { get; set; }
    }
}
