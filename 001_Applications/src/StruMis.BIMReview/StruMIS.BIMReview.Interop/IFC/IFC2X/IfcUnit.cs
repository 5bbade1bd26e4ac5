namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X select type IfcUnit: the entities and defined types that implement it.
    /// </summary>
    public interface IfcUnit
    {
    }
}
