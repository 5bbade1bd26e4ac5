namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcDerivedUnit (it adds no attribute that is read).
    /// </summary>
    public class IfcDerivedUnit : StepEntity, IfcUnit
    {
    }
}
