namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcProductRepresentation.
    /// </summary>
    [StepAttributes(null, null, "Representations")]
    public class IfcProductRepresentation : StepEntity
    {
        /// <summary>
        /// Parameter 3: Representations.
        /// </summary>
        public IfcRepresentation[] Representations { get; set; }
    }
}
