namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcSite (it adds no attribute that is read).
    /// </summary>
    public class IfcSite : IfcSpatialStructureElement
    {
    }
}
