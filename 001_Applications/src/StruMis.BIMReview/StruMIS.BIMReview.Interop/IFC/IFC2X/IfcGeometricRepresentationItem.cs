namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcGeometricRepresentationItem (it adds no attribute that is read).
    /// </summary>
    public abstract class IfcGeometricRepresentationItem : IfcRepresentationItem
    {
    }
}
