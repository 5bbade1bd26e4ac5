namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcTopologicalRepresentationItem (it adds no attribute that is read).
    /// </summary>
    public abstract class IfcTopologicalRepresentationItem : IfcRepresentationItem
    {
    }
}
