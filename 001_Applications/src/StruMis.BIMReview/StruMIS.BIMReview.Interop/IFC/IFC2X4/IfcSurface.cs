namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcSurface (it adds no attribute that is read).
    /// </summary>
    public abstract class IfcSurface : IfcGeometricRepresentationItem
    {
    }
}
