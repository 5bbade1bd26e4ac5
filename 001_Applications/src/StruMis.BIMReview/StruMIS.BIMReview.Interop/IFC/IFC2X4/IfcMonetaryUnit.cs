namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 entity IfcMonetaryUnit (it adds no attribute that is read).
    /// </summary>
    public class IfcMonetaryUnit : StepEntity, IfcUnit
    {
    }
}
