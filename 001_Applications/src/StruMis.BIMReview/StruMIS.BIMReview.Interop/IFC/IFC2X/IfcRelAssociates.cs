namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcRelAssociates.
    /// </summary>
    [StepAttributes("RelatedObjects")]
    public abstract class IfcRelAssociates : IfcRelationship
    {
        /// <summary>
        /// Parameter 5: RelatedObjects.
        /// </summary>
        public IfcRoot[] RelatedObjects { get; set; }
    }
}
