namespace StruMIS.BIMReview.Interop.IFC.IFC2X2
{
    /// <summary>
    /// The IFC2X2 entity IfcPresentationStyle.
    /// </summary>
    [StepAttributes((string)null)]
    public abstract class IfcPresentationStyle : StepEntity
    {
    }
}
