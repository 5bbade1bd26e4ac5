namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcRelAssociatesMaterial.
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
