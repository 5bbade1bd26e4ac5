namespace StruMIS.BIMReview.Interop.IFC.IFC2X3
{
    /// <summary>
    /// The IFC2X3 entity IfcWindow (it adds no attribute that is read).
    /// </summary>
    public class IfcWindow : IfcBuildingElement
    {
    }
}
