using System.Collections.Generic;

namespace TALLENEX.Applications.Cam.Geometry
{
    /// <summary>
    /// A closed plane loop of straight and circular edges, each ending where the next starts.
    /// </summary>
    public class Loop2D
    {
        /// <summary>
        /// Gets the edges in order.
        /// </summary>
        public List<Edge2D> Edges { get; } = new List<Edge2D>();
    }
}
