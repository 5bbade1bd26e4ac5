using System;
using System.Linq;
using TALLENEX.Shared.StruCad;

namespace TALLENEX.Applications.StruWalker.Controls
{
    /// <summary>
    /// Finds the CAM (NC) file of a part.
    /// </summary>
    public static class EntityCamFileExtensions
    {
        private const string CamFileAttributeKey = "CamFile";

        /// <summary>
        /// Gets the full path of the CAM file that the part's body names in its "CamFile" attribute (as the Bocad and SDS2
        /// imports set it), as the model's <see cref="CamFileContainer"/> holds it.
        /// </summary>
        /// <param name="entity">the part</param>
        /// <returns>the path, or null when the part names no file or the container does not hold it</returns>
        public static string GetCamFileName(this Entity entity)
        {
            string name;
            if (entity.Body == null || !entity.Body.GetAttribute(CamFileAttributeKey, out name) || string.IsNullOrEmpty(name))
            {
                return null;
            }

            CamFile camFile = entity.ParentModel.CamFileContainer.CamFiles.FirstOrDefault(x => string.Equals(x.FileName, name, StringComparison.OrdinalIgnoreCase));
            return camFile == null ? null : camFile.FullPath;
        }
    }
}
