namespace StruMIS.BIMReview.Interop.IFC.IFC2X3
{
    /// <summary>
    /// The IFC2X3 entity IfcFacetedBrep (it adds no attribute that is read).
    /// </summary>
    public class IfcFacetedBrep : IfcManifoldSolidBrep
    {
    }
}
