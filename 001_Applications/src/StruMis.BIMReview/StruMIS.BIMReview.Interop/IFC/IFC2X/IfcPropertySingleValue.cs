namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcPropertySingleValue.
    /// </summary>
    [StepAttributes("NominalValue", null)]
    public class IfcPropertySingleValue : IfcSimpleProperty
    {
        /// <summary>
        /// Parameter 3: NominalValue.
        /// </summary>
        public IfcValue NominalValue { get; set; }
    }
}
