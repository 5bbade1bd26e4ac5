namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X defined type IfcText, of string.
    /// </summary>
    public struct IfcText : IfcSimpleValue
    {
        /// <summary>
        /// Creates the value.
        /// </summary>
        /// <param name="value">the underlying value</param>
        public IfcText(string value)
        {
            Value = value;
        }

        /// <summary>
        /// The underlying value.
        /// </summary>
        public string Value { get; }
    }
}
