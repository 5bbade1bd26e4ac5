namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcRelAggregates.
    /// </summary>
    [StepAttributes("RelatingObject", "RelatedObjects")]
    public class IfcRelAggregates : IfcRelDecomposes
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
