namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcCartesianTransformationOperator2DnonUniform (it adds no attribute that is read).
    /// </summary>
    public class IfcCartesianTransformationOperator2DnonUniform : IfcCartesianTransformationOperator2D
    {
    }
}
