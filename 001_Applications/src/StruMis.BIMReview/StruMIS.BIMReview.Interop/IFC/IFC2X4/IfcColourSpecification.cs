namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcColourSpecification.
    /// </summary>
    [StepAttributes((string)null)]
    public abstract class IfcColourSpecification : StepEntity
    {
    }
}
