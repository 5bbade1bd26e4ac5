namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcCartesianTransformationOperator3D (it adds no attribute that is read).
    /// </summary>
    public class IfcCartesianTransformationOperator3D : IfcCartesianTransformationOperator
    {
    }
}
