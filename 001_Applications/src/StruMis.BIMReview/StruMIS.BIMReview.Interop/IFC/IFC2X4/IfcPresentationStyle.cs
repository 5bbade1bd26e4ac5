namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcPresentationStyle.
    /// </summary>
    [StepAttributes((string)null)]
    public abstract class IfcPresentationStyle : StepEntity, IfcStyleAssignmentSelect
    {
    }
}
