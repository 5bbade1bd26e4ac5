namespace StruMIS.BIMReview.Interop.IFC.IFC2X2
{
    /// <summary>
    /// The IFC2X2 entity IfcQuantityLength.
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
