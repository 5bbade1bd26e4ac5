namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 select type IfcSimpleValue: the entities and defined types that implement it.
    /// </summary>
    public interface IfcSimpleValue : IfcValue
    {
    }
}
