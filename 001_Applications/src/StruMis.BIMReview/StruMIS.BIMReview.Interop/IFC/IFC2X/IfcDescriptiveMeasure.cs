namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X defined type IfcDescriptiveMeasure, of string.
    /// </summary>
    public struct IfcDescriptiveMeasure : IfcMeasureValue
    {
        /// <summary>
        /// Creates the value.
        /// </summary>
        /// <param name="value">the underlying value</param>
        public IfcDescriptiveMeasure(string value)
        {
            Value = value;
        }

        /// <summary>
        /// The underlying value.
        /// </summary>
        public string Value { get; }
    }
}
