namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcMaterialLayer.
    /// </summary>
    [StepAttributes("Material", "LayerThickness")]
    public class IfcMaterialLayer : StepEntity, IfcMaterialSelect, IfcObjectReferenceSelect
    {
        /// <summary>
        /// Parameter 1: Material.
        /// </summary>
        public IfcMaterial Material { get; set; }

        /// <summary>
        /// Parameter 2: LayerThickness.
        /// </summary>
        public IfcPositiveLengthMeasure LayerThickness { get; set; }
    }
}
