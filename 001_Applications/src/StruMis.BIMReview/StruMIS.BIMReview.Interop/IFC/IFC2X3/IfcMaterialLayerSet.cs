namespace StruMIS.BIMReview.Interop.IFC.IFC2X3
{
    /// <summary>
    /// The IFC2X3 entity IfcMaterialLayerSet.
    /// </summary>
    [StepAttributes("MaterialLayers")]
    public class IfcMaterialLayerSet : StepEntity, IfcMaterialSelect
    {
        /// <summary>
        /// Parameter 1: MaterialLayers.
        /// </summary>
        public IfcMaterialLayer[] MaterialLayers { get; set; }
    }
}
