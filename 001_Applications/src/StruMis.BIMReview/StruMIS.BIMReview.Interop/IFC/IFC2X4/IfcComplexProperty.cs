namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcComplexProperty.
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
