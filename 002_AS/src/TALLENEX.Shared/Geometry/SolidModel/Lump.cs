using System.Collections.Generic;
using System.Linq;

namespace TALLENEX.Shared.Geometry.SolidModel
{
    /// <summary>
    /// One connected piece of a solid, bounded by shells.
    /// </summary>
    public class Lump
    {
        /// <summary>
        /// Initializes a lump bounded by shells.
        /// </summary>
        public Lump(params Shell[] shells)
        {
            ShellList = new List<Shell>(shells);
        }

        /// <summary>
        /// Gets the shells.
        /// </summary>
        internal List<Shell> ShellList { get; }

        /// <summary>
        /// Gets the faces of all shells.
        /// </summary>
        internal IEnumerable<Face> FaceList
        {
            get { return ShellList.SelectMany(shell => shell.FaceList); }
        }

        /// <summary>
        /// Gets an independent copy that shares edges and vertices as this lump does.
        /// </summary>
        public Lump Clone()
        {
            return Clone(new Dictionary<object, object>());
        }

        /// <summary>
        /// Gets the closed, axis-aligned cuboid that fills a box: 8 vertices, 12 edges, 6 planes facing out.
        /// </summary>
        public static Lump CreateFromBox(Box box)
        {
            List<Vector3> corners = new List<Vector3>();
            for (int i = 0; i < 8; i++)
            {
                // Bit 0 picks the X, bit 1 the Y and bit 2 the Z co-ordinate of the maximum corner.
                corners.Add(new Vector3(
                    (i & 1) == 0 ? box.MinPoint.X : box.MaxPoint.X,
                    (i & 2) == 0 ? box.MinPoint.Y : box.MaxPoint.Y,
                    (i & 4) == 0 ? box.MinPoint.Z : box.MaxPoint.Z));
            }
            // Each side anticlockwise seen from outside: -Z, +Z, -Y, +Y, -X, +X.
            List<List<int>> sides = new List<List<int>>
            {
                new List<int> { 0, 2, 3, 1 }, new List<int> { 4, 5, 7, 6 },
                new List<int> { 0, 1, 5, 4 }, new List<int> { 2, 6, 7, 3 },
                new List<int> { 0, 4, 6, 2 }, new List<int> { 1, 3, 7, 5 }
            };
            return new FacetedSolid(corners, sides).ConvertToBrepSolid(FacetedSolid.StitchAction.Default).LumpList[0];
        }

        /// <summary>
        /// Gets a copy whose edges and vertices are taken from, or added to, the copies made so far.
        /// </summary>
        internal Lump Clone(Dictionary<object, object> copies)
        {
            return new Lump(ShellList.Select(shell => new Shell(shell.FaceList.Select(face => face.Clone(copies)).ToArray())).ToArray());
        }
    }
}
