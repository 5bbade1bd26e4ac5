namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcFacetedBrep (it adds no attribute that is read).
    /// </summary>
    public class IfcFacetedBrep : IfcManifoldSolidBrep
    {
    }
}
