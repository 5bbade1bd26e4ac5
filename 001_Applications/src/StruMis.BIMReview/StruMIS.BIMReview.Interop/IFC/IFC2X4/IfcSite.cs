namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcSite (it adds no attribute that is read).
    /// </summary>
    public class IfcSite : IfcSpatialStructureElement
    {
    }
}
