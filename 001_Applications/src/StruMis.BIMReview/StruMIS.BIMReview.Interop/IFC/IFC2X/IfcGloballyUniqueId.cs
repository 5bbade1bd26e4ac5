namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X defined type IfcGloballyUniqueId, of string.
    /// </summary>
    public struct IfcGloballyUniqueId
    {
        /// <summary>
        /// Creates the value.
        /// </summary>
        /// <param name="value">the underlying value</param>
        public IfcGloballyUniqueId(string value)
        {
            Value = value;
        }

        /// <summary>
        /// The underlying value.
        /// </summary>
        public string Value { get; }
    }
}
