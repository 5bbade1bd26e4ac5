namespace StruMIS.BIMReview.Interop.IFC.IFC2X3
{
    /// <summary>
    /// The IFC2X3 select type IfcSimpleValue: the entities and defined types that implement it.
    /// </summary>
    public interface IfcSimpleValue : IfcValue
    {
    }
}
