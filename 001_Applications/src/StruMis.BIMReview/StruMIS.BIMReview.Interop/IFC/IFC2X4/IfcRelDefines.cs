namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcRelDefines (it has no attribute of its own).
    /// </summary>
    public abstract class IfcRelDefines : IfcRelationship
    {
    }
}
