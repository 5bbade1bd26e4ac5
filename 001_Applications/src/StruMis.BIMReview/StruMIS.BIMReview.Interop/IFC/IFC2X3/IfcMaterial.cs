namespace StruMIS.BIMReview.Interop.IFC.IFC2X3
{
    /// <summary>
    /// The IFC2X3 entity IfcMaterial.
    /// </summary>
    [StepAttributes("Name")]
    public class IfcMaterial : StepEntity, IfcMaterialSelect, IfcObjectReferenceSelect
    {
        /// <summary>
        /// Parameter 1: Name.
        /// </summary>
        public IfcLabel Name { get; set; }
    }
}
