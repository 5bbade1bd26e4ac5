namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X defined type IfcPositivePlaneAngleMeasure, of IfcPlaneAngleMeasure.
    /// </summary>
    public struct IfcPositivePlaneAngleMeasure : IfcMeasureValue
    {
        /// <summary>
        /// Creates the value.
        /// </summary>
        /// <param name="value">the underlying value</param>
        public IfcPositivePlaneAngleMeasure(IfcPlaneAngleMeasure value)
        {
            Value = value;
        }

        /// <summary>
        /// The underlying value.
        /// </summary>
        public IfcPlaneAngleMeasure Value { get; }
    }
}
