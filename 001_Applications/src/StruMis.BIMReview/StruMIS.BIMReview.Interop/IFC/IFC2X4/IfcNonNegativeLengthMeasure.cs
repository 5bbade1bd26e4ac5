namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 defined type IfcNonNegativeLengthMeasure, of IfcLengthMeasure.
    /// </summary>
    public struct IfcNonNegativeLengthMeasure : IfcMeasureValue
    {
        /// <summary>
        /// Creates the value.
        /// </summary>
        /// <param name="value">the underlying value</param>
        public IfcNonNegativeLengthMeasure(IfcLengthMeasure value)
        {
            Value = value;
        }

        /// <summary>
        /// The underlying value.
        /// </summary>
        public IfcLengthMeasure Value { get; }
    }
}
