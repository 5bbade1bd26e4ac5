namespace StruMIS.BIMReview.Interop.IFC.IFC2X3
{
    /// <summary>
    /// The IFC2X3 entity IfcPhysicalSimpleQuantity.
    /// </summary>
    [StepAttributes((string)null)]
    public abstract class IfcPhysicalSimpleQuantity : IfcPhysicalQuantity
    {
    }
}
