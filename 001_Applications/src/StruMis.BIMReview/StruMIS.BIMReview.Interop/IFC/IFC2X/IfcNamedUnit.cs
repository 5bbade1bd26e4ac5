namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcNamedUnit.
    /// </summary>
    [StepAttributes("Dimensions", "UnitType")]
    public abstract class IfcNamedUnit : StepEntity, IfcUnit
    {
        /// <summary>
        /// Parameter 1: Dimensions.
        /// </summary>
        public IfcDimensionalExponents Dimensions { get; set; }

        /// <summary>
        /// Parameter 2: UnitType.
        /// </summary>
        public IfcUnitEnum UnitType { get; set; }
    }
}
