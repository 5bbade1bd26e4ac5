namespace StruMIS.BIMReview.Interop.IFC.IFC2X2
{
    /// <summary>
    /// The IFC2X2 entity IfcMechanicalFastener.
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
