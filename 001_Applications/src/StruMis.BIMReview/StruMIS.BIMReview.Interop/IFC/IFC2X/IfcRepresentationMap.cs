namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcRepresentationMap.
    /// </summary>
    [StepAttributes("MappingOrigin", "MappedRepresentation")]
    public class IfcRepresentationMap : StepEntity
    {
        /// <summary>
        /// Parameter 1: MappingOrigin.
        /// </summary>
        public IfcAxis2Placement MappingOrigin { get; set; }

        /// <summary>
        /// Parameter 2: MappedRepresentation.
        /// </summary>
        public IfcRepresentation MappedRepresentation { get; set; }
    }
}
