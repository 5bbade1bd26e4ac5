namespace StruMIS.BIMReview.Interop.IFC.IFC2X2
{
    /// <summary>
    /// The IFC2X2 select type IfcShell: the entities and defined types that implement it.
    /// </summary>
    public interface IfcShell
    {
    }
}
