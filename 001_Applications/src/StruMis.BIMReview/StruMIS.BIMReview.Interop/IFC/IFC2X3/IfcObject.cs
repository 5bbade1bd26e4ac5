namespace StruMIS.BIMReview.Interop.IFC.IFC2X3
{
    /// <summary>
    /// The IFC2X3 entity IfcObject.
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
