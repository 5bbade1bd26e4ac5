namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcTopologicalRepresentationItem (it adds no attribute that is read).
    /// </summary>
    public abstract class IfcTopologicalRepresentationItem : IfcRepresentationItem
    {
    }
}
