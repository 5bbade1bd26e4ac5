using System.Collections.Generic;

namespace TALLENEX.Shared.Geometry.SolidModel
{
    /// <summary>
    /// An edge between two vertices, used by at most one forward and one reversed coedge.
    /// </summary>
    public class Edge
    {
        /// <summary>
        /// Initializes a straight edge.
        /// </summary>
        public Edge(Vertex start, Vertex end)
            : this(start, end, null)
        {
        }

        /// <summary>
        /// Initializes an edge along a curve; a null curve means a straight edge.
        /// </summary>
        public Edge(Vertex start, Vertex end, Curve curve)
        {
            StartVertex = start;
            EndVertex = end;
            Curve = curve;
        }

        /// <summary>
        /// Gets or sets the start vertex.
        /// </summary>
        public Vertex StartVertex { get; set; }

        /// <summary>
        /// Gets or sets the end vertex.
        /// </summary>
        public Vertex EndVertex { get; set; }

        /// <summary>
        /// Gets the curve; null for a straight edge.
        /// </summary>
        public Curve Curve { get; }

        /// <summary>
        /// Gets or sets the coedge that runs from start to end; null when the edge has none.
        /// </summary>
        public Coedge ForwardCoedge { get; set; }

        /// <summary>
        /// Gets or sets the coedge that runs from end to start; null when the edge has none.
        /// </summary>
        public Coedge ReversedCoedge { get; set; }

        /// <summary>
        /// Gets this edge's copy, with copied vertices and curve, making it the first time it is asked for.
        /// </summary>
        internal Edge Copy(Dictionary<object, object> copies)
        {
            object copy;
            if (!copies.TryGetValue(this, out copy))
            {
                copy = new Edge(StartVertex.Copy(copies), EndVertex.Copy(copies), Curve?.Copy());
                copies.Add(this, copy);
            }
            return (Edge)copy;
        }
    }
}
