namespace StruMIS.BIMReview.Interop.IFC.IFC2X3
{
    /// <summary>
    /// The IFC2X3 select type IfcMeasureValue: the entities and defined types that implement it.
    /// </summary>
    public interface IfcMeasureValue : IfcValue
    {
    }
}
