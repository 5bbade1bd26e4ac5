using System.Collections.Generic;
using System.Linq;

namespace TALLENEX.Shared.Geometry.Boolean2D
{
    /// <summary>
    /// A closed polygon in the plane, the operand and result of <see cref="Boolean2"/>.
    /// </summary>
    public class Loop2
    {
        private readonly List<Vertex2> mVertices = new List<Vertex2>();

        /// <summary>
        /// Initializes a loop through the positions in their order, leaving out a position that repeats the one before it
        /// (or, at the end, the first).
        /// </summary>
        internal Loop2(IEnumerable<Vector2> positions)
        {
            foreach (Vector2 position in positions)
            {
                if (mVertices.Count == 0 || mVertices[mVertices.Count - 1].Position != position)
                {
                    mVertices.Add(new Vertex2(position));
                }
            }
            if (mVertices.Count > 1 && mVertices[0].Position == mVertices[mVertices.Count - 1].Position)
            {
                mVertices.RemoveAt(mVertices.Count - 1);
            }
        }

        /// <summary>
        /// Gets the corners in order; the last joins the first.
        /// </summary>
        public IEnumerable<Vertex2> Vertices
        {
            get { return mVertices; }
        }

        /// <summary>
        /// Gets the corner positions in order.
        /// </summary>
        internal List<Vector2> Positions
        {
            get { return mVertices.Select(vertex => vertex.Position).ToList(); }
        }

        /// <summary>
        /// Makes a loop through positions, keeping their order.
        /// </summary>
        /// <param name="closed">True: the last position joins the first (loops are always closed).</param>
        /// <param name="positions">The corners; a repeated closing position is dropped.</param>
        public static Loop2 From2DPositions(bool closed, Vector2[] positions)
        {
            return new Loop2(positions);
        }
    }
}
