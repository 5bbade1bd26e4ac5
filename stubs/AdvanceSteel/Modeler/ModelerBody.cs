// Stands in for Advance Steel's ModelerBody: a part's body, which in the stand-in is its box.
using System;
using System.Globalization;
using System.Linq;
using Autodesk.AdvanceSteel.Geometry;

namespace Autodesk.AdvanceSteel.Modeler
{
    /// <summary>
    /// A part's body.
    /// </summary>
    public sealed class ModelerBody
    {
        /// <summary>
        /// A face: the indices of its corners.
        /// </summary>
        public sealed class FaceInfo
        {
            internal FaceInfo(params int[] corners)
            {
                Corners = corners;
            }

            internal int[] Corners { get; }
        }

        private readonly double[] mBox;

        internal ModelerBody(string box)
        {
            mBox = box.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Select(x => double.Parse(x, CultureInfo.InvariantCulture)).ToArray();
        }

        /// <summary>
        /// Gets the body's corners and faces.
        /// </summary>
        public void getBrepInfo(out Point3d[] vertices, out FaceInfo[] faces)
        {
            vertices = Enumerable.Range(0, 8).Select(i => new Point3d(mBox[(i & 1) * 3], mBox[1 + (i & 2) / 2 * 3], mBox[2 + (i & 4) / 4 * 3])).ToArray();
            faces = new[] { new FaceInfo(0, 2, 3, 1), new FaceInfo(4, 5, 7, 6), new FaceInfo(0, 1, 5, 4), new FaceInfo(2, 6, 7, 3), new FaceInfo(0, 4, 6, 2), new FaceInfo(1, 3, 7, 5) };
        }
    }
}
