namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcMeasureWithUnit.
    /// </summary>
    [StepAttributes("ValueComponent", "UnitComponent")]
    public class IfcMeasureWithUnit : StepEntity
    {
        /// <summary>
        /// Parameter 1: ValueComponent.
        /// </summary>
        public IfcValue ValueComponent { get; set; }

        /// <summary>
        /// Parameter 2: UnitComponent.
        /// </summary>
        public IfcUnit UnitComponent { get; set; }
    }
}
