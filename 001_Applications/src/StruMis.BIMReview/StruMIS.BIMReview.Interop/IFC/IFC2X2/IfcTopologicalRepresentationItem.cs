namespace StruMIS.BIMReview.Interop.IFC.IFC2X2
{
    /// <summary>
    /// The IFC2X2 entity IfcTopologicalRepresentationItem (it adds no attribute that is read).
    /// </summary>
    public abstract class IfcTopologicalRepresentationItem : IfcRepresentationItem
    {
    }
}
