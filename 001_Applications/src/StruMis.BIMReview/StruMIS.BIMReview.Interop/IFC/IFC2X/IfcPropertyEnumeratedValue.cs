namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcPropertyEnumeratedValue.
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
