namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcCartesianTransformationOperator3DnonUniform (it adds no attribute that is read).
    /// </summary>
    public class IfcCartesianTransformationOperator3DnonUniform : IfcCartesianTransformationOperator3D
    {
    }
}
