using System;

namespace TALLENEX.Shared.Geometry
{
    /// <summary>
    /// An infinite line in the plane through a point along a direction.
    /// </summary>
    [Serializable]
    public class Line2
    {
        /// <summary>
        /// Initializes a line.
        /// </summary>
        public Line2(Vector2 point, Vector2 direction)
        {
            Point = point;
            Direction = direction;
        }

        /// <summary>
        /// Gets a point on the line.
        /// </summary>
        public Vector2 Point { get; }

        /// <summary>
        /// Gets the direction of the line.
        /// </summary>
        public Vector2 Direction { get; }
    }
}
