using System.Collections.Generic;

namespace TALLENEX.Shared.Geometry.SolidModel
{
    /// <summary>
    /// A boundary of a face: its coedges in order. The coedges are kept as given, even when they do not chain.
    /// </summary>
    public class Loop
    {
        /// <summary>
        /// Initializes a loop of coedges and makes it their loop.
        /// </summary>
        public Loop(Coedge[] coedges)
        {
            CoedgeList = new List<Coedge>(coedges);
            foreach (Coedge coedge in coedges)
            {
                coedge.Loop = this;
            }
        }

        /// <summary>
        /// Gets the coedges in order.
        /// </summary>
        public List<Coedge> CoedgeList { get; }

        /// <summary>
        /// Appends a new coedge along an edge.
        /// </summary>
        public Coedge AddCoedge(Edge edge, Coedge.Direction direction)
        {
            Coedge coedge = new Coedge(this, edge, direction);
            CoedgeList.Add(coedge);
            return coedge;
        }
    }
}
