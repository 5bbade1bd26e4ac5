namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcMaterialLayerSet.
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
