namespace StruMIS.BIMReview.Interop.IFC.IFC2X3
{
    /// <summary>
    /// The IFC2X3 entity IfcRelConnects (it adds no attribute that is read).
    /// </summary>
    public abstract class IfcRelConnects : IfcRelationship
    {
    }
}
