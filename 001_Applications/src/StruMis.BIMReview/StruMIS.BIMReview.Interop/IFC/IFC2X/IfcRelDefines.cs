namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcRelDefines.
    /// </summary>
    [StepAttributes("RelatedObjects")]
    public abstract class IfcRelDefines : IfcRelationship
    {
        /// <summary>
        /// Parameter 5: RelatedObjects.
        /// </summary>
        public IfcObject[] RelatedObjects { get; set; }
    }
}
