namespace TALLENEX.Shared.StruCad
{
    /// <summary>
    /// The CAM (NC) file of a part: its folder and name.
    /// </summary>
    public class CamFile
    {
        /// <summary>
        /// Creates a CAM file.
        /// </summary>
        /// <param name="directory">its folder</param>
        /// <param name="fileName">its name</param>
        public CamFile(string directory, string fileName)
        {
            Directory = directory;
            FileName = fileName;
        }

        /// <summary>The folder.</summary>
        public string Directory { get; private set; }

        /// <summary>The name.</summary>
        public string FileName { get; private set; }

        /// <summary>The full path.</summary>
        public string FullPath
        {
            get { return System.IO.Path.Combine(Directory, FileName); }
        }
    }
}
