namespace StruMIS.BIMReview.Interop.IFC.IFC2X2
{
    /// <summary>
    /// The IFC2X2 entity IfcBuildingElementPart (it adds no attribute that is read).
    /// </summary>
    public class IfcBuildingElementPart : IfcBuildingElementComponent
    {
    }
}
