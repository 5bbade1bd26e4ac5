namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcBuildingStorey (it adds no attribute that is read).
    /// </summary>
    public class IfcBuildingStorey : IfcSpatialStructureElement
    {
    }
}
