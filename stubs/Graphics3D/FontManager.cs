// Stands in for the renderer's vector font (TALLENEX.Shared.Graphics3D, not rebuilt): it draws no glyphs,
// only the frame of the area the text fills, as one closed edge section in the XY plane.
using System.Collections.Generic;
using System.Linq;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;

namespace TALLENEX.Shared.Graphics3D
{
    /// <summary>
    /// Turns text into line geometry.
    /// </summary>
    public static class FontManager
    {
        /// <summary>
        /// Gets text filling a width and height, centred on the origin.
        /// </summary>
        public static FacetedSolid CreateVectorTextSolidWithinBounds(string text, Vector2 bounds)
        {
            return Frame(-bounds.X / 2.0, -bounds.Y / 2.0, bounds.X / 2.0, bounds.Y / 2.0);
        }

        /// <summary>
        /// Gets text whose characters are each one cell of the given width and height, the first line standing on the origin.
        /// </summary>
        public static FacetedSolid CreateVectorTextSolidUsingScale(string text, Vector2 scale)
        {
            string[] lines = text.Split('\n');
            return Frame(0.0, -(lines.Length - 1) * scale.Y, lines.Max(line => line.Length) * scale.X, scale.Y);
        }

        private static FacetedSolid Frame(double minX, double minY, double maxX, double maxY)
        {
            List<Vector3> corners = new List<Vector3>
            {
                new Vector3(minX, minY, 0.0), new Vector3(maxX, minY, 0.0), new Vector3(maxX, maxY, 0.0), new Vector3(minX, maxY, 0.0)
            };
            return new FacetedSolid(corners, null, new List<List<int>> { new List<int> { 0, 1, 2, 3, 0 } });
        }
    }
}
