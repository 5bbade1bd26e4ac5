namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcPhysicalSimpleQuantity.
    /// </summary>
    [StepAttributes((string)null)]
    public abstract class IfcPhysicalSimpleQuantity : IfcPhysicalQuantity
    {
    }
}
