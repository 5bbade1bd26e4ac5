namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X defined type IfcMassDensityMeasure, of double.
    /// </summary>
    public struct IfcMassDensityMeasure : IfcDerivedMeasureValue
    {
        /// <summary>
        /// Creates the value.
        /// </summary>
        /// <param name="value">the underlying value</param>
        public IfcMassDensityMeasure(double value)
        {
            Value = value;
        }

        /// <summary>
        /// The underlying value.
        /// </summary>
        public double Value { get; }
    }
}
