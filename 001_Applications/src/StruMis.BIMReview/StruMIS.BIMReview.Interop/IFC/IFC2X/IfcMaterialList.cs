namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcMaterialList.
    /// </summary>
    [StepAttributes("Materials")]
    public class IfcMaterialList : StepEntity, IfcMaterialSelect, IfcObjectReferenceSelect
    {
        /// <summary>
        /// Parameter 1: Materials.
        /// </summary>
        public IfcMaterial[] Materials { get; set; }
    }
}
