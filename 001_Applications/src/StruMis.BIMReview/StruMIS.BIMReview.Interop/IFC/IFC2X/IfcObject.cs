namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcObject.
    /// </summary>
    [StepAttributes("ObjectType")]
    public abstract class IfcObject : IfcRoot
    {
        /// <summary>
        /// Parameter 5: ObjectType.
        /// </summary>
        public IfcLabel? ObjectType { get; set; }
    }
}
