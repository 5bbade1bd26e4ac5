namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X defined type IfcParameterValue, of double.
    /// </summary>
    public struct IfcParameterValue : IfcMeasureValue, IfcTrimmingSelect
    {
        /// <summary>
        /// Creates the value.
        /// </summary>
        /// <param name="value">the underlying value</param>
        public IfcParameterValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// The underlying value.
        /// </summary>
        public double Value { get; }
    }
}
