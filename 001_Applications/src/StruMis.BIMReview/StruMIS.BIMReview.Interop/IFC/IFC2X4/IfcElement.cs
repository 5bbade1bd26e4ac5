namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcElement.
    /// </summary>
    [StepAttributes("Tag")]
    public abstract class IfcElement : IfcProduct
    {
        /// <summary>
        /// Parameter 8: Tag.
        /// </summary>
        public IfcIdentifier? Tag { get; set; }
    }
}
