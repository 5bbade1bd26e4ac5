namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcElementComponent (it adds no attribute that is read).
    /// </summary>
    public abstract class IfcElementComponent : IfcElement
    {
    }
}
