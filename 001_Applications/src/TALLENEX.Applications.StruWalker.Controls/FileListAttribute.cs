using System.Collections.Generic;

namespace TALLENEX.Applications.StruWalker.Controls
{
    /// <summary>
    /// The value of the "FileAttachments" attribute: the paths of the files attached to an entity or assembly.
    /// </summary>
    public class FileListAttribute : List<string>
    {
        /// <summary>
        /// The paths, separated by "; ".
        /// </summary>
        public override string ToString()
        {
            return string.Join("; ", this);
        }
    }
}
