namespace StruMIS.BIMReview.Interop.IFC.IFC2X3
{
    /// <summary>
    /// The IFC2X3 select type IfcPresentationStyleSelect: the entities and defined types that implement it.
    /// </summary>
    public interface IfcPresentationStyleSelect
    {
    }
}
