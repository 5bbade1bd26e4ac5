using System.IO;

namespace TALLENEX.Shared.Geometry
{
    /// <summary>
    /// Reads vectors from binary files.
    /// </summary>
    public static class Vector3SerialisationHelper
    {
        /// <summary>
        /// Reads X, Y and Z as three single-precision numbers.
        /// </summary>
        public static Vector3 ReadVector3Single(BinaryReader reader)
        {
            return new Vector3(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
        }

        /// <summary>
        /// Reads X, Y and Z as three double-precision numbers.
        /// </summary>
        public static Vector3 ReadVector3Double(BinaryReader reader)
        {
            return new Vector3(reader.ReadDouble(), reader.ReadDouble(), reader.ReadDouble());
        }
    }
}
