namespace StruMIS.BIMReview.Interop.IFC.IFC2X3
{
    /// <summary>
    /// The IFC2X3 entity IfcUnitAssignment.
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
