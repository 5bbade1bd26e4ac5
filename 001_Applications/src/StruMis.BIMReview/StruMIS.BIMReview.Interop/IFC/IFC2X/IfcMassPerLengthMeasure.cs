namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X defined type IfcMassPerLengthMeasure, of double.
    /// </summary>
    public struct IfcMassPerLengthMeasure : IfcDerivedMeasureValue
    {
        /// <summary>
        /// Creates the value.
        /// </summary>
        /// <param name="value">the underlying value</param>
        public IfcMassPerLengthMeasure(double value)
        {
            Value = value;
        }

        /// <summary>
        /// The underlying value.
        /// </summary>
        public double Value { get; }
    }
}
