namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X defined type IfcNormalisedRatioMeasure, of IfcRatioMeasure.
    /// </summary>
    public struct IfcNormalisedRatioMeasure : IfcMeasureValue
    {
        /// <summary>
        /// Creates the value.
        /// </summary>
        /// <param name="value">the underlying value</param>
        public IfcNormalisedRatioMeasure(IfcRatioMeasure value)
        {
            Value = value;
        }

        /// <summary>
        /// The underlying value.
        /// </summary>
        public IfcRatioMeasure Value { get; }
    }
}
