namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcRelAssociates.
    /// </summary>
    [StepAttributes("RelatedObjects")]
    public abstract class IfcRelAssociates : IfcRelationship
    {
        /// <summary>
        /// Parameter 5: RelatedObjects.
        /// </summary>
        public IfcDefinitionSelect[] RelatedObjects { get; set; }
    }
}
