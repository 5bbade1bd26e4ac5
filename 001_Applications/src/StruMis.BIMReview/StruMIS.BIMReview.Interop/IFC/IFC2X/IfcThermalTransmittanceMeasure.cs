namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X defined type IfcThermalTransmittanceMeasure, of double.
    /// </summary>
    public struct IfcThermalTransmittanceMeasure : IfcDerivedMeasureValue
    {
        /// <summary>
        /// Creates the value.
        /// </summary>
        /// <param name="value">the underlying value</param>
        public IfcThermalTransmittanceMeasure(double value)
        {
            Value = value;
        }

        /// <summary>
        /// The underlying value.
        /// </summary>
        public double Value { get; }
    }
}
