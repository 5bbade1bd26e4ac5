namespace TALLENEX.Shared.Geometry.SolidModel
{
    /// <summary>
    /// The use of an edge by a loop, in one direction.
    /// </summary>
    public class Coedge
    {
        /// <summary>
        /// The direction in which a coedge runs along its edge; the importers spell the values in several ways.
        /// </summary>
        public enum Direction
        {
            /// <summary>From the edge's start to its end.</summary>
            FORWARD = 0,
            /// <summary>From the edge's start to its end.</summary>
            Forward = 0,
            /// <summary>From the edge's start to its end.</summary>
            Forwards = 0,
            /// <summary>From the edge's start to its end.</summary>
            forward = 0,
            /// <summary>From the edge's start to its end.</summary>
            Positive = 0,
            /// <summary>From the edge's start to its end.</summary>
            PlusX = 0,
            /// <summary>From the edge's end to its start.</summary>
            REVERSED = 1,
            /// <summary>From the edge's end to its start.</summary>
            Reversed = 1,
            /// <summary>From the edge's end to its start.</summary>
            Reverse = 1,
            /// <summary>From the edge's end to its start.</summary>
            Backwards = 1,
            /// <summary>From the edge's end to its start.</summary>
            reversed = 1,
            /// <summary>From the edge's end to its start.</summary>
            Negative = 1,
            /// <summary>From the edge's end to its start.</summary>
            MinusX = 1,
            /// <summary>Not known; the coedge is taken as running forward.</summary>
            unknown = 2
        }

        /// <summary>
        /// Initializes a coedge and registers it on its edge as the edge's forward or reversed coedge.
        /// </summary>
        public Coedge(Loop loop, Edge edge, Direction direction)
        {
            Loop = loop;
            Edge = edge;
            Orientation = direction;
            if (direction == Direction.Reversed)
            {
                edge.ReversedCoedge = this;
            }
            else
            {
                edge.ForwardCoedge = this;
            }
        }

        /// <summary>
        /// Gets the loop the coedge belongs to; null until it is put in one.
        /// </summary>
        public Loop Loop { get; internal set; }

        /// <summary>
        /// Gets the edge.
        /// </summary>
        public Edge Edge { get; }

        /// <summary>
        /// Gets the direction along the edge.
        /// </summary>
        public Direction Orientation { get; }

        /// <summary>
        /// Gets the vertex the coedge starts at.
        /// </summary>
        public Vertex StartVertex
        {
            get { return Orientation == Direction.Reversed ? Edge.EndVertex : Edge.StartVertex; }
        }

        /// <summary>
        /// Gets the vertex the coedge ends at.
        /// </summary>
        public Vertex EndVertex
        {
            get { return Orientation == Direction.Reversed ? Edge.StartVertex : Edge.EndVertex; }
        }
    }
}
