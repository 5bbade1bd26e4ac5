using System.Collections.Generic;

namespace TALLENEX.Shared.Geometry.SolidModel
{
    /// <summary>
    /// A corner of a B-rep solid, shared by reference between its edges.
    /// </summary>
    public class Vertex
    {
        /// <summary>
        /// Initializes a vertex at a position.
        /// </summary>
        public Vertex(Vector3 position)
        {
            Position = position;
        }

        /// <summary>
        /// Gets or sets the position.
        /// </summary>
        public Vector3 Position { get; set; }

        /// <summary>
        /// Gets this vertex's copy, making it the first time it is asked for.
        /// </summary>
        internal Vertex Copy(Dictionary<object, object> copies)
        {
            object copy;
            if (!copies.TryGetValue(this, out copy))
            {
                copy = new Vertex(Position);
                copies.Add(this, copy);
            }
            return (Vertex)copy;
        }
    }
}
