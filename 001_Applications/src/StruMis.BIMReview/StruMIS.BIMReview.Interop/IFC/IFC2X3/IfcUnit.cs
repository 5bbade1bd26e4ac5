namespace StruMIS.BIMReview.Interop.IFC.IFC2X3
{
    /// <summary>
    /// The IFC2X3 select type IfcUnit: the entities and defined types that implement it.
    /// </summary>
    public interface IfcUnit
    {
    }
}
