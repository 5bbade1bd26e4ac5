namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X defined type IfcLinearForceMeasure, of double.
    /// </summary>
    public struct IfcLinearForceMeasure : IfcDerivedMeasureValue
    {
        /// <summary>
        /// Creates the value.
        /// </summary>
        /// <param name="value">the underlying value</param>
        public IfcLinearForceMeasure(double value)
        {
            Value = value;
        }

        /// <summary>
        /// The underlying value.
        /// </summary>
        public double Value { get; }
    }
}
