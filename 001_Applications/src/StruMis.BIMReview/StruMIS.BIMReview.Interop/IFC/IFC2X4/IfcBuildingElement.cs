namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcBuildingElement (it adds no attribute that is read).
    /// </summary>
    public abstract class IfcBuildingElement : IfcElement
    {
    }
}
