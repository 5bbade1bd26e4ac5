namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcQuantityLength.
    /// </summary>
    [StepAttributes("LengthValue")]
    public class IfcQuantityLength : IfcPhysicalSimpleQuantity
    {
        /// <summary>
        /// Parameter 4: LengthValue.
        /// </summary>
        public IfcLengthMeasure LengthValue { get; set; }
    }
}
