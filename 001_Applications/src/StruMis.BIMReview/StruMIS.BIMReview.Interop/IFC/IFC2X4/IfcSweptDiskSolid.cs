namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcSweptDiskSolid.
    /// </summary>
    [StepAttributes("Directrix", "Radius")]
    public class IfcSweptDiskSolid : IfcSolidModel
    {
        /// <summary>
        /// Parameter 1: Directrix.
        /// </summary>
        public IfcCurve Directrix { get; set; }

        /// <summary>
        /// Parameter 2: Radius.
        /// </summary>
        public IfcPositiveLengthMeasure Radius { get; set; }
    }
}
