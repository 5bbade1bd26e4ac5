namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcRepresentationItem (it adds no attribute that is read).
    /// </summary>
    public abstract class IfcRepresentationItem : StepEntity
    {
    }
}
