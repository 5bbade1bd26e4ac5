namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcUnitAssignment.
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
