namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcProject.
    /// </summary>
    [StepAttributes(null, null, null, "UnitsInContext")]
    public class IfcProject : IfcObject
    {
        /// <summary>
        /// Parameter 9: UnitsInContext.
        /// </summary>
        public IfcUnitAssignment UnitsInContext { get; set; }
    }
}
