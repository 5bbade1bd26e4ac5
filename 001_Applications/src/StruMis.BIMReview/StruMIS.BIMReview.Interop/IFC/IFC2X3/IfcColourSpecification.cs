namespace StruMIS.BIMReview.Interop.IFC.IFC2X3
{
    /// <summary>
    /// The IFC2X3 entity IfcColourSpecification.
    /// </summary>
    [StepAttributes((string)null)]
    public abstract class IfcColourSpecification : StepEntity
    {
    }
}
