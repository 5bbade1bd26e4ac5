namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcClosedShell (it adds no attribute that is read).
    /// </summary>
    public class IfcClosedShell : IfcConnectedFaceSet, IfcShell
    {
    }
}
