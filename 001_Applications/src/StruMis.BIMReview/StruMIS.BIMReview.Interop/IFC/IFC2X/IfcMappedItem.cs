namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcMappedItem.
    /// </summary>
    [StepAttributes("MappingSource", "MappingTarget")]
    public class IfcMappedItem : IfcRepresentationItem
    {
        /// <summary>
        /// Parameter 1: MappingSource.
        /// </summary>
        public IfcRepresentationMap MappingSource { get; set; }

        /// <summary>
        /// Parameter 2: MappingTarget.
        /// </summary>
        public IfcCartesianTransformationOperator MappingTarget { get; set; }
    }
}
