namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcMaterialLayerSetUsage.
    /// </summary>
    [StepAttributes("ForLayerSet")]
    public class IfcMaterialLayerSetUsage : StepEntity, IfcMaterialSelect
    {
        /// <summary>
        /// Parameter 1: ForLayerSet.
        /// </summary>
        public IfcMaterialLayerSet ForLayerSet { get; set; }
    }
}
