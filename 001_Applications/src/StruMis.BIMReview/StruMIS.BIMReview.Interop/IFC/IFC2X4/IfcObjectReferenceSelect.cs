namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 select type IfcObjectReferenceSelect: the entities and defined types that implement it.
    /// </summary>
    public interface IfcObjectReferenceSelect
    {
    }
}
