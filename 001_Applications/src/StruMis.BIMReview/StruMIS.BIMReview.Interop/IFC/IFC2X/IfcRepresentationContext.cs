namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcRepresentationContext (it adds no attribute that is read).
    /// </summary>
    public class IfcRepresentationContext : StepEntity
    {
    }
}
