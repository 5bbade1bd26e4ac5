namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcQuantityLength.
    /// </summary>
    [StepAttributes("LengthValue")]
    public class IfcQuantityLength : IfcPhysicalQuantity
    {
        /// <summary>
        /// Parameter 4: LengthValue.
        /// </summary>
        public IfcLengthMeasure LengthValue { get; set; }
    }
}
