namespace TALLENEX.Applications.StruWalker.Controls
{
    /// <summary>
    /// What an importer's background worker hands to RunWorkerCompleted in e.Result.
    /// </summary>
    public class ImportResult
    {
        /// <summary>
        /// The document read; null when the import failed or found nothing.
        /// </summary>
        public StruWalkerDocument Document { get; set; }

        /// <summary>
        /// Why the import failed; null or empty when it succeeded.
        /// </summary>
        public string ErrorMessage { get; set; }
    }
}
