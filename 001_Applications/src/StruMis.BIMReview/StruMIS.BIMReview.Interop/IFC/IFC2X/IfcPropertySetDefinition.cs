namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcPropertySetDefinition (it adds no attribute that is read).
    /// </summary>
    public abstract class IfcPropertySetDefinition : IfcPropertyDefinition
    {
    }
}
