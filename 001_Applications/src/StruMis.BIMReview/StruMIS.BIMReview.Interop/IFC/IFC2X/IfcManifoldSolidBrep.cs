namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X entity IfcManifoldSolidBrep.
    /// </summary>
    [StepAttributes("Outer")]
    public abstract class IfcManifoldSolidBrep : IfcSolidModel
    {
        /// <summary>
        /// Parameter 1: Outer.
        /// </summary>
        public IfcClosedShell Outer { get; set; }
    }
}
