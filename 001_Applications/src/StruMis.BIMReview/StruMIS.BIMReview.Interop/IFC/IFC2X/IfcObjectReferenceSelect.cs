namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X select type IfcObjectReferenceSelect: the entities and defined types that implement it.
    /// </summary>
    public interface IfcObjectReferenceSelect
    {
    }
}
