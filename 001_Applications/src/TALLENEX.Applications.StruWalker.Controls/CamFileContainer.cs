using System;
using System.Collections.Generic;
using System.IO;
using TALLENEX.Shared.StruCad;

namespace TALLENEX.Applications.StruWalker.Controls
{
    /// <summary>
    /// The CAM (NC) files of a model's parts, one per file name.
    /// </summary>
    public class CamFileContainer
    {
        private readonly Dictionary<string, CamFile> mCamFiles = new Dictionary<string, CamFile>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The CAM files.
        /// </summary>
        public IEnumerable<CamFile> CamFiles
        {
            get { return mCamFiles.Values; }
        }

        /// <summary>
        /// Adds a CAM file unless one of that name is there.
        /// </summary>
        /// <param name="directory">its folder</param>
        /// <param name="fileName">its name</param>
        public void AddCamFile(string directory, string fileName)
        {
            if (!mCamFiles.ContainsKey(fileName))
            {
                mCamFiles[fileName] = new CamFile(directory, fileName);
            }
        }

        /// <summary>
        /// Adds a CAM file, replacing the one of that name.
        /// </summary>
        /// <param name="directory">its folder</param>
        /// <param name="fileName">its name</param>
        /// <returns>whether the file exists and was stored</returns>
        public bool AddOrReplaceCamFile(string directory, string fileName)
        {
            if (!File.Exists(Path.Combine(directory, fileName)))
            {
                return false;
            }

            mCamFiles[fileName] = new CamFile(directory, fileName);
            return true;
        }
    }
}
