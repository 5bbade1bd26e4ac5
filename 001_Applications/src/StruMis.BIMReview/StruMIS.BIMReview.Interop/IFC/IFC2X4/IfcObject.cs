namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcObject.
    /// </summary>
    [StepAttributes("ObjectType")]
    public abstract class IfcObject : IfcObjectDefinition
    {
        /// <summary>
        /// Parameter 5: ObjectType.
        /// </summary>
        public IfcLabel? ObjectType { get; set; }
    }
}
