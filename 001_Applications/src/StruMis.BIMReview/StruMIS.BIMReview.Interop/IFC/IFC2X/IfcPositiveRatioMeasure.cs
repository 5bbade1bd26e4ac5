namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X defined type IfcPositiveRatioMeasure, of IfcRatioMeasure.
    /// </summary>
    public struct IfcPositiveRatioMeasure : IfcMeasureValue
    {
        /// <summary>
        /// Creates the value.
        /// </summary>
        /// <param name="value">the underlying value</param>
        public IfcPositiveRatioMeasure(IfcRatioMeasure value)
        {
            Value = value;
        }

        /// <summary>
        /// The underlying value.
        /// </summary>
        public IfcRatioMeasure Value { get; }
    }
}
