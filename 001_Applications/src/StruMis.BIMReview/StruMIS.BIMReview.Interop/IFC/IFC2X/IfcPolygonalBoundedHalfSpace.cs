namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcPolygonalBoundedHalfSpace (it adds no attribute that is read).
    /// </summary>
    public class IfcPolygonalBoundedHalfSpace : IfcHalfSpaceSolid
    {
    }
}
