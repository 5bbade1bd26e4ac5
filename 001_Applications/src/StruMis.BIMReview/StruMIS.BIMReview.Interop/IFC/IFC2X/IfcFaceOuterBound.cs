namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcFaceOuterBound (it adds no attribute that is read).
    /// </summary>
    public class IfcFaceOuterBound : IfcFaceBound
    {
    }
}
