namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcRelVoidsElement.
    /// </summary>
    [StepAttributes("RelatingBuildingElement", "RelatedOpeningElement")]
    public class IfcRelVoidsElement : IfcRelConnects
    {
        /// <summary>
        /// Parameter 5: RelatingBuildingElement.
        /// </summary>
        public IfcElement RelatingBuildingElement { get; set; }

        /// <summary>
        /// Parameter 6: RelatedOpeningElement.
        /// </summary>
        public IfcFeatureElementSubtraction RelatedOpeningElement { get; set; }
    }
}
