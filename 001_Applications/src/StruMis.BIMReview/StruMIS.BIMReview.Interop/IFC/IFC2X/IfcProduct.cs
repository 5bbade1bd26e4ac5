namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcProduct.
    /// </summary>
    [StepAttributes("ObjectPlacement", "Representation")]
    public abstract class IfcProduct : IfcObject
    {
        /// <summary>
        /// Parameter 6: ObjectPlacement.
        /// </summary>
        public IfcObjectPlacement ObjectPlacement { get; set; }

        /// <summary>
        /// Parameter 7: Representation.
        /// </summary>
        public IfcProductRepresentation Representation { get; set; }
    }
}
