namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 defined type IfcGloballyUniqueId, of string.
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
