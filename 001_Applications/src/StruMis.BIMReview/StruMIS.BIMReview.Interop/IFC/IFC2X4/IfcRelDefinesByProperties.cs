namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcRelDefinesByProperties.
    /// </summary>
    [StepAttributes("RelatedObjects", "RelatingPropertyDefinition")]
    public class IfcRelDefinesByProperties : IfcRelDefines
    {
        /// <summary>
        /// Parameter 5: RelatedObjects.
        /// </summary>
        public IfcObjectDefinition[] RelatedObjects { get; set; }

        /// <summary>
        /// Parameter 6: RelatingPropertyDefinition.
        /// </summary>
        public IfcPropertySetDefinition RelatingPropertyDefinition { get; set; }
    }
}
