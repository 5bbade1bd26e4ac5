namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcRelDefinesByType.
    /// </summary>
    [StepAttributes("RelatedObjects")]
    public class IfcRelDefinesByType : IfcRelDefines
    {
        /// <summary>
        /// Parameter 5: RelatedObjects.
        /// </summary>
        public IfcObject[] RelatedObjects { get; set; }
    }
}
