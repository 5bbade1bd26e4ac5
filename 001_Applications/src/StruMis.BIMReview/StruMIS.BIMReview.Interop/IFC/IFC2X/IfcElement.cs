namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcElement.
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
