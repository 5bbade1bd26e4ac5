namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcProject. IFC4 derives it from IfcContext, whose attributes (ObjectType, LongName, Phase,
    /// RepresentationContexts, UnitsInContext) it declares here.
    /// </summary>
    [StepAttributes(null, null, null, null, "UnitsInContext")]
    public class IfcProject : IfcObjectDefinition
    {
        /// <summary>
        /// Parameter 9: UnitsInContext.
        /// </summary>
        public IfcUnitAssignment UnitsInContext { get; set; }
    }
}
