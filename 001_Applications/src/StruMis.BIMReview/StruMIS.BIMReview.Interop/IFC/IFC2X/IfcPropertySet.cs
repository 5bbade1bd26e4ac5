namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcPropertySet.
    /// </summary>
    [StepAttributes("HasProperties")]
    public class IfcPropertySet : IfcPropertySetDefinition
    {
        /// <summary>
        /// Parameter 5: HasProperties.
        /// </summary>
        public IfcProperty[] HasProperties { get; set; }
    }
}
