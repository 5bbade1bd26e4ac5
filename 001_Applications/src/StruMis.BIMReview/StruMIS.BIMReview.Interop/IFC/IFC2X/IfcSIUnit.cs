namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcSIUnit.
    /// </summary>
    [StepAttributes("Prefix", "Name")]
    public class IfcSIUnit : IfcNamedUnit
    {
        /// <summary>
        /// Parameter 3: Prefix.
        /// </summary>
        public IfcSIPrefix? Prefix { get; set; }

        /// <summary>
        /// Parameter 4: Name.
        /// </summary>
        public IfcSIUnitName Name { get; set; }
    }
}
