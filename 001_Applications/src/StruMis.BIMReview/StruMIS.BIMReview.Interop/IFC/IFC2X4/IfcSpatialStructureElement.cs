namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcSpatialStructureElement (it adds no attribute that is read).
    /// </summary>
    public abstract class IfcSpatialStructureElement : IfcProduct
    {
    }
}
