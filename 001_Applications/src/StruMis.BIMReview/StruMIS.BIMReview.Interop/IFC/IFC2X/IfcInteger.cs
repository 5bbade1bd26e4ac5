namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X defined type IfcInteger, of long.
    /// </summary>
    public struct IfcInteger : IfcSimpleValue
    {
        /// <summary>
        /// Creates the value.
        /// </summary>
        /// <param name="value">the underlying value</param>
        public IfcInteger(long value)
        {
            Value = value;
        }

        /// <summary>
        /// The underlying value.
        /// </summary>
        public long Value { get; }
    }
}
