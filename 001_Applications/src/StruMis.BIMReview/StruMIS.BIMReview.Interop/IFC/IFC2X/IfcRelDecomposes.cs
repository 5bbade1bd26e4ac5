namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcRelDecomposes.
    /// </summary>
    [StepAttributes("RelatingObject", "RelatedObjects")]
    public abstract class IfcRelDecomposes : IfcRelationship
    {
        /// <summary>
        /// Parameter 5: RelatingObject.
        /// </summary>
        public IfcObject RelatingObject { get; set; }

        /// <summary>
        /// Parameter 6: RelatedObjects.
        /// </summary>
        public IfcObject[] RelatedObjects { get; set; }
    }
}
