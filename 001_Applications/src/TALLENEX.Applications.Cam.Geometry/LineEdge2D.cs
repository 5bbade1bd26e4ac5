using TALLENEX.Shared.Geometry;

namespace TALLENEX.Applications.Cam.Geometry
{
    /// <summary>
    /// A straight edge of a plane loop.
    /// </summary>
    public class LineEdge2D : Edge2D
    {
        /// <summary>
        /// Initializes a straight edge.
        /// </summary>
        /// <param name="start">where it starts</param>
        /// <param name="end">where it ends</param>
        public LineEdge2D(Vector2 start, Vector2 end) : base(start, end)
        {
        }
    }
}
