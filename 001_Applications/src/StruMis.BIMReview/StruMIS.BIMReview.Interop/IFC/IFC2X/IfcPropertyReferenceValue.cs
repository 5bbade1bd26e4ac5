namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcPropertyReferenceValue.
    /// </summary>
    [StepAttributes(null, "PropertyReference")]
    public class IfcPropertyReferenceValue : IfcSimpleProperty
    {
        /// <summary>
        /// Parameter 4: PropertyReference.
        /// </summary>
        public IfcObjectReferenceSelect PropertyReference { get; set; }
    }
}
