namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X defined type IfcIdentifier, of string.
    /// </summary>
    public struct IfcIdentifier : IfcSimpleValue
    {
        /// <summary>
        /// Creates the value.
        /// </summary>
        /// <param name="value">the underlying value</param>
        public IfcIdentifier(string value)
        {
            Value = value;
        }

        /// <summary>
        /// The underlying value.
        /// </summary>
        public string Value { get; }
    }
}
