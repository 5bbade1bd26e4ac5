namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcPoint (it adds no attribute that is read).
    /// </summary>
    public abstract class IfcPoint : IfcGeometricRepresentationItem
    {
    }
}
