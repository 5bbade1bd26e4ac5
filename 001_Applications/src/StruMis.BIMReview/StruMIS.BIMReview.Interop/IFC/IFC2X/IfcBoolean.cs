namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X defined type IfcBoolean, of bool.
    /// </summary>
    public struct IfcBoolean : IfcSimpleValue
    {
        /// <summary>
        /// Creates the value.
        /// </summary>
        /// <param name="value">the underlying value</param>
        public IfcBoolean(bool value)
        {
            Value = value;
        }

        /// <summary>
        /// The underlying value.
        /// </summary>
        public bool Value { get; }
    }
}
