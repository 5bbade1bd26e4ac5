namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcSurfaceCurveSweptAreaSolid.
    /// </summary>
    [StepAttributes("Directrix", null, null, "ReferenceSurface")]
    public class IfcSurfaceCurveSweptAreaSolid : IfcSweptAreaSolid
    {
        /// <summary>
        /// Parameter 3: Directrix.
        /// </summary>
        public IfcCurve Directrix { get; set; }

        /// <summary>
        /// Parameter 6: ReferenceSurface.
        /// </summary>
        public IfcSurface ReferenceSurface { get; set; }
    }
}
