using TALLENEX.Shared.Geometry;

namespace TALLENEX.Applications.Cam.Geometry
{
    /// <summary>
    /// An edge of a plane loop, from its start to its end.
    /// </summary>
    public abstract class Edge2D
    {
        /// <summary>
        /// Initializes an edge.
        /// </summary>
        /// <param name="start">where it starts</param>
        /// <param name="end">where it ends</param>
        protected Edge2D(Vector2 start, Vector2 end)
        {
            Start = start;
            End = end;
        }

        /// <summary>
        /// Gets where the edge starts.
        /// </summary>
        public Vector2 Start { get; }

        /// <summary>
        /// Gets where the edge ends.
        /// </summary>
        public Vector2 End { get; }
    }
}
