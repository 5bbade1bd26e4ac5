namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcBooleanClippingResult (it adds no attribute that is read).
    /// </summary>
    public class IfcBooleanClippingResult : IfcBooleanResult
    {
    }
}
