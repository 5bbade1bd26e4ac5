namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcCartesianTransformationOperator2D (it adds no attribute that is read).
    /// </summary>
    public class IfcCartesianTransformationOperator2D : IfcCartesianTransformationOperator
    {
    }
}
