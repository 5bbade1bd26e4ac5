namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcBooleanResult.
    /// </summary>
    [StepAttributes(null, "FirstOperand", "SecondOperand")]
    public class IfcBooleanResult : IfcGeometricRepresentationItem, IfcBooleanOperand
    {
        /// <summary>
        /// Parameter 2: FirstOperand.
        /// </summary>
        public IfcBooleanOperand FirstOperand { get; set; }

        /// <summary>
        /// Parameter 3: SecondOperand.
        /// </summary>
        public IfcBooleanOperand SecondOperand { get; set; }
    }
}
