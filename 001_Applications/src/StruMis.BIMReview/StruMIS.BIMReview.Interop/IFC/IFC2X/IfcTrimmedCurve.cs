namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcTrimmedCurve.
    /// </summary>
    [StepAttributes("BasisCurve", "Trim1", "Trim2", "SenseAgreement", "MasterRepresentation")]
    public class IfcTrimmedCurve : IfcBoundedCurve
    {
        /// <summary>
        /// Parameter 1: BasisCurve.
        /// </summary>
        public IfcCurve BasisCurve { get; set; }

        /// <summary>
        /// Parameter 2: Trim1.
        /// </summary>
        public IfcTrimmingSelect[] Trim1 { get; set; }

        /// <summary>
        /// Parameter 3: Trim2.
        /// </summary>
        public IfcTrimmingSelect[] Trim2 { get; set; }

        /// <summary>
        /// Parameter 4: SenseAgreement.
        /// </summary>
        public bool SenseAgreement { get; set; }

        /// <summary>
        /// Parameter 5: MasterRepresentation.
        /// </summary>
        public IfcTrimmingPreference MasterRepresentation { get; set; }
    }
}
