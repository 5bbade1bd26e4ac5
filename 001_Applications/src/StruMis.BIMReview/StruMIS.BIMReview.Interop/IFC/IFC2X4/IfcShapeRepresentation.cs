namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcShapeRepresentation (it adds no attribute that is read).
    /// </summary>
    public class IfcShapeRepresentation : IfcRepresentation
    {
    }
}
