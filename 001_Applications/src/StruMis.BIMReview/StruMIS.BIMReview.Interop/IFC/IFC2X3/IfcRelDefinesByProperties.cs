namespace StruMIS.BIMReview.Interop.IFC.IFC2X3
{
    /// <summary>
    /// The IFC2X3 entity IfcRelDefinesByProperties.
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
