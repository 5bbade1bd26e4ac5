namespace StruMIS.BIMReview.Interop.IFC.IFC2X3
{
    /// <summary>
    /// The IFC2X3 entity IfcPropertyEnumeratedValue.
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
