namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcRelFillsElement.
    /// </summary>
    [StepAttributes("RelatingOpeningElement", "RelatedBuildingElement")]
    public class IfcRelFillsElement : IfcRelConnects
    {
        /// <summary>
        /// Parameter 5: RelatingOpeningElement.
        /// </summary>
        public IfcOpeningElement RelatingOpeningElement { get; set; }

        /// <summary>
        /// Parameter 6: RelatedBuildingElement.
        /// </summary>
        public IfcElement RelatedBuildingElement { get; set; }
    }
}
