namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcElementQuantity.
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
