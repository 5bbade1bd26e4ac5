namespace StruMIS.BIMReview.Interop.IFC.IFC2X3
{
    /// <summary>
    /// The IFC2X3 entity IfcRelDecomposes.
    /// </summary>
    [StepAttributes("RelatingObject", "RelatedObjects")]
    public abstract class IfcRelDecomposes : IfcRelationship
    {
        /// <summary>
        /// Parameter 5: RelatingObject.
        /// </summary>
        public IfcObjectDefinition RelatingObject { get; set; }

        /// <summary>
        /// Parameter 6: RelatedObjects.
        /// </summary>
        public IfcObjectDefinition[] RelatedObjects { get; set; }
    }
}
