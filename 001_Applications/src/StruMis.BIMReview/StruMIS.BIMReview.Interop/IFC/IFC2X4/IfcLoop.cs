namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcLoop (it adds no attribute that is read).
    /// </summary>
    public abstract class IfcLoop : IfcTopologicalRepresentationItem
    {
    }
}
