namespace StruMIS.BIMReview.Interop.IFC.IFC2X3
{
    /// <summary>
    /// The IFC2X3 entity IfcReinforcingElement (it adds no attribute that is read).
    /// </summary>
    public abstract class IfcReinforcingElement : IfcBuildingElementComponent
    {
    }
}
