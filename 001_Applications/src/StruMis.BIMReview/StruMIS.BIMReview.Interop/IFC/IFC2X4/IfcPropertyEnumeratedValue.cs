namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcPropertyEnumeratedValue.
    /// </summary>
    [StepAttributes("EnumerationValues", null)]
    public class IfcPropertyEnumeratedValue : IfcSimpleProperty
    {
        /// <summary>
        /// Parameter 3: EnumerationValues.
        /// </summary>
        public IfcValue[] EnumerationValues { get; set; }
    }
}
