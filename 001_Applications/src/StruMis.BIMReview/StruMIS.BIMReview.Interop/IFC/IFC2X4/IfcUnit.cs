namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 select type IfcUnit: the entities and defined types that implement it.
    /// </summary>
    public interface IfcUnit
    {
    }
}
