namespace StruMIS.BIMReview.Interop.IFC
{
    /// <summary>
    /// An instance of a STEP (ISO 10303-21) file: the base of every schema's entity classes.
    /// </summary>
    public abstract class StepEntity
    {
        /// <summary>
        /// The instance name: the n of "#n" in the file.
        /// </summary>
        public int Number { get; internal set; }
    }
}
