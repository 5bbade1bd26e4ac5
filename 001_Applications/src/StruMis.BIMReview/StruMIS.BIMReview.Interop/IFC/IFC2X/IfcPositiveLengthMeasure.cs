namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X defined type IfcPositiveLengthMeasure, of IfcLengthMeasure.
    /// </summary>
    public struct IfcPositiveLengthMeasure : IfcMeasureValue
    {
        /// <summary>
        /// Creates the value.
        /// </summary>
        /// <param name="value">the underlying value</param>
        public IfcPositiveLengthMeasure(IfcLengthMeasure value)
        {
            Value = value;
        }

        /// <summary>
        /// The underlying value.
        /// </summary>
        public IfcLengthMeasure Value { get; }
    }
}
