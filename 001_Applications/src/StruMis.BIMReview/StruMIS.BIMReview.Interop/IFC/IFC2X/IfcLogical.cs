namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X defined type IfcLogical, of bool.
    /// </summary>
    public struct IfcLogical : IfcSimpleValue
    {
        /// <summary>
        /// Creates the value.
        /// </summary>
        /// <param name="value">the underlying value</param>
        public IfcLogical(bool? value)
        {
            Value = value;
        }

        /// <summary>
        /// The underlying value.
        /// </summary>
        public bool? Value { get; }
    }
}
