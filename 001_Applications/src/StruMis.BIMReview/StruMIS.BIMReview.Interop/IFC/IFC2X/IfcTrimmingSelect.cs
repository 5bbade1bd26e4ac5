namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X select type IfcTrimmingSelect: the entities and defined types that implement it.
    /// </summary>
    public interface IfcTrimmingSelect
    {
    }
}
