using System.Collections.Generic;

namespace TALLENEX.Shared.Geometry.SolidModel
{
    /// <summary>
    /// A connected set of faces.
    /// </summary>
    public class Shell
    {
        /// <summary>
        /// Initializes a shell of faces.
        /// </summary>
        public Shell(Face[] faces)
        {
            FaceList = new List<Face>(faces);
        }

        /// <summary>
        /// Gets the faces.
        /// </summary>
        internal List<Face> FaceList { get; }
    }
}
