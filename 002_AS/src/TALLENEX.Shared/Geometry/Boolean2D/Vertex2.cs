namespace TALLENEX.Shared.Geometry.Boolean2D
{
    /// <summary>
    /// A corner of a <see cref="Loop2"/>.
    /// </summary>
    public class Vertex2
    {
        /// <summary>
        /// Initializes a corner at a position.
        /// </summary>
        public Vertex2(Vector2 position)
        {
            Position = position;
        }

        /// <summary>
        /// Gets the position of the corner.
        /// </summary>
        public Vector2 Position { get; }
    }
}
