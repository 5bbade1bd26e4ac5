namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcRelationship (it adds no attribute that is read).
    /// </summary>
    public abstract class IfcRelationship : IfcRoot
    {
    }
}
