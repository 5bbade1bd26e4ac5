namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcComplexProperty.
    /// </summary>
    [StepAttributes(null, "HasProperties")]
    public class IfcComplexProperty : IfcProperty
    {
        /// <summary>
        /// Parameter 4: HasProperties.
        /// </summary>
        public IfcProperty[] HasProperties { get; set; }
    }
}
