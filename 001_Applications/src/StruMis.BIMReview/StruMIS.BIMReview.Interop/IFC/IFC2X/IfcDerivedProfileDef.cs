namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The entity IfcDerivedProfileDef, which IFC2x2 added: the IFC2X converter reads it, so files that carry it are read too.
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
