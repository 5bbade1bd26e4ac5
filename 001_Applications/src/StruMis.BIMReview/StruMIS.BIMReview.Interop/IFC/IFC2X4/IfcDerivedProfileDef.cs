namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcDerivedProfileDef.
    /// </summary>
    [StepAttributes("ParentProfile", "Operator")]
    public class IfcDerivedProfileDef : IfcProfileDef
    {
        /// <summary>
        /// Parameter 3: ParentProfile.
        /// </summary>
        public IfcProfileDef ParentProfile { get; set; }

        /// <summary>
        /// Parameter 4: Operator.
        /// </summary>
        public IfcCartesianTransformationOperator2D Operator { get; set; }
    }
}
