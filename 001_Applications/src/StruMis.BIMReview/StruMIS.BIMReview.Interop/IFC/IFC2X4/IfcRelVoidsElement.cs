namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcRelVoidsElement; its attributes RelatingBuildingElement and RelatedOpeningElement are read as
    /// RelatingElement and RelatedOpening.
    /// </summary>
    [StepAttributes("RelatingElement", "RelatedOpening")]
    public class IfcRelVoidsElement : IfcRelConnects
    {
        /// <summary>
        /// Parameter 5: RelatingBuildingElement.
        /// </summary>
        public IfcElement RelatingElement { get; set; }

        /// <summary>
        /// Parameter 6: RelatedOpeningElement.
        /// </summary>
        public IfcFeatureElementSubtraction RelatedOpening { get; set; }
    }
}
