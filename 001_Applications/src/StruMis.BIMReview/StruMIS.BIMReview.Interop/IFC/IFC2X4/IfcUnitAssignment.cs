namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcUnitAssignment.
    /// </summary>
    [StepAttributes("Units")]
    public class IfcUnitAssignment : StepEntity
    {
        /// <summary>
        /// Parameter 1: Units.
        /// </summary>
        public IfcUnit[] Units { get; set; }
    }
}
