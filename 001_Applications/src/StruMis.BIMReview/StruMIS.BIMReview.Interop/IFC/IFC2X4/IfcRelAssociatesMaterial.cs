namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcRelAssociatesMaterial.
    /// </summary>
    [StepAttributes("RelatingMaterial")]
    public class IfcRelAssociatesMaterial : IfcRelAssociates
    {
        /// <summary>
        /// Parameter 6: RelatingMaterial.
        /// </summary>
        public IfcMaterialSelect RelatingMaterial { get; set; }
    }
}
