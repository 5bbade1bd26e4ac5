namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcRepresentationItem (it adds no attribute that is read).
    /// </summary>
    public abstract class IfcRepresentationItem : StepEntity
    {
    }
}
