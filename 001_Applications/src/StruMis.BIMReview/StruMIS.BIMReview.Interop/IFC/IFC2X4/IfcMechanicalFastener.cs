namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcMechanicalFastener. IFC4 derives it from IfcElementComponent; it stays a kind of IfcFastener (whose
    /// PredefinedType, its last attribute, is not read) so that the converter tells bolts from welds.
    /// </summary>
    [StepAttributes("NominalDiameter", "NominalLength")]
    public class IfcMechanicalFastener : IfcFastener
    {
        /// <summary>
        /// Parameter 9: NominalDiameter.
        /// </summary>
        public IfcPositiveLengthMeasure? NominalDiameter { get; set; }

        /// <summary>
        /// Parameter 10: NominalLength.
        /// </summary>
        public IfcPositiveLengthMeasure? NominalLength { get; set; }
    }
}
