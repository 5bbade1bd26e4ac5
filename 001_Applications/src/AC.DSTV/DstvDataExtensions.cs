using System.Collections.Generic;
using System.IO;
using System.Linq;
using TALLENEX.Applications.StruWalker.Controls;

namespace AC.DSTV
{
    /// <summary>
    /// Finds the DSTV data of a model's parts.
    /// </summary>
    public static class DstvDataExtensions
    {
        private const string IdAttributeKey = "ID";

        /// <summary>
        /// Reads the NC1 file of a part.
        /// </summary>
        /// <param name="camFileName">the file's full path, as <see cref="EntityCamFileExtensions.GetCamFileName"/> gives it</param>
        /// <returns>its data, or null when there is no such file</returns>
        public static DstvData GetDstvData(this string camFileName)
        {
            return string.IsNullOrEmpty(camFileName) || !File.Exists(camFileName) ? null : DstvData.Read(camFileName);
        }

        /// <summary>
        /// Gets the parts of an assembly other than its main part, which are fixed to it.
        /// </summary>
        /// <param name="assembly">the assembly</param>
        /// <param name="mainPartId">the "ID" of the main part</param>
        public static List<Entity> GetSecondaryParts(this Assembly assembly, int mainPartId)
        {
            return assembly.Entities.Where(x =>
            {
                int id;
                return !x.GetAttribute(IdAttributeKey, out id) || id != mainPartId;
            }).ToList();
        }
    }
}
