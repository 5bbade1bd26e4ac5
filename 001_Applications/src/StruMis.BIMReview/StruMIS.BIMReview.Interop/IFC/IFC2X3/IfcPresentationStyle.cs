namespace StruMIS.BIMReview.Interop.IFC.IFC2X3
{
    /// <summary>
    /// The IFC2X3 entity IfcPresentationStyle.
    /// </summary>
    [StepAttributes((string)null)]
    public abstract class IfcPresentationStyle : StepEntity
    {
    }
}
