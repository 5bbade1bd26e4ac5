namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcSimpleProperty (it adds no attribute that is read).
    /// </summary>
    public abstract class IfcSimpleProperty : IfcProperty
    {
    }
}
