namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcCartesianTransformationOperator2DnonUniform (it adds no attribute that is read).
    /// </summary>
    public class IfcCartesianTransformationOperator2DnonUniform : IfcCartesianTransformationOperator2D
    {
    }
}
