namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcMaterial.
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
