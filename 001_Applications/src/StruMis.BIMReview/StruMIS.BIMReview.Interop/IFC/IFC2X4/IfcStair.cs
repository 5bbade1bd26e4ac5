namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcStair (it adds no attribute that is read).
    /// </summary>
    public class IfcStair : IfcBuildingElement
    {
    }
}
