namespace StruMIS.BIMReview.Interop.IFC.IFC2X3
{
    /// <summary>
    /// The IFC2X3 entity IfcElementQuantity.
    /// </summary>
    [StepAttributes(null, "Quantities")]
    public class IfcElementQuantity : IfcPropertySetDefinition
    {
        /// <summary>
        /// Parameter 6: Quantities.
        /// </summary>
        public IfcPhysicalQuantity[] Quantities { get; set; }
    }
}
