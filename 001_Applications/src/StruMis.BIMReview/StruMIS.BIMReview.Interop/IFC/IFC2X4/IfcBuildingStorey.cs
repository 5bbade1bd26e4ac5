namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcBuildingStorey (it adds no attribute that is read).
    /// </summary>
    public class IfcBuildingStorey : IfcSpatialStructureElement
    {
    }
}
