namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcPropertySingleValue.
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
