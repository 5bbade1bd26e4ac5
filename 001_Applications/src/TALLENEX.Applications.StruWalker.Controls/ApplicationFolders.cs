using System.IO;

namespace TALLENEX.Applications.StruWalker.Controls
{
    /// <summary>
    /// The folders the program writes to.
    /// </summary>
    public static class ApplicationFolders
    {
        /// <summary>
        /// The program's folder for temporary files (logs, rewritten CAM files), created if missing.
        /// </summary>
        public static string GetTemporaryFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "StruWalker")).FullName;
        }
    }
}
