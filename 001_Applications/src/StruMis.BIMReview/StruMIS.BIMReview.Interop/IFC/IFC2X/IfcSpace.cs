namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcSpace (it adds no attribute that is read).
    /// </summary>
    public class IfcSpace : IfcSpatialStructureElement
    {
    }
}
