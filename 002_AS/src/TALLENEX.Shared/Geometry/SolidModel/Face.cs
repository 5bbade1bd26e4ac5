using System.Collections.Generic;
using System.Linq;

namespace TALLENEX.Shared.Geometry.SolidModel
{
    /// <summary>
    /// A face: a surface bounded by loops, the first of them the outer one.
    /// </summary>
    public class Face
    {
        /// <summary>
        /// Initializes a face with no loops yet.
        /// </summary>
        public Face(Surface surface)
            : this(surface, new Loop[0])
        {
        }

        /// <summary>
        /// Initializes a face bounded by loops, the outer one first.
        /// </summary>
        public Face(Surface surface, Loop[] loops)
        {
            Surface = surface;
            LoopList = new List<Loop>(loops);
        }

        /// <summary>
        /// Gets or sets the surface.
        /// </summary>
        public Surface Surface { get; set; }

        /// <summary>
        /// Gets the loops, the outer one first.
        /// </summary>
        public List<Loop> LoopList { get; }

        /// <summary>
        /// Gets the vertices of the face's edges, each once.
        /// </summary>
        public IEnumerable<Vertex> VertexList
        {
            get { return VerticesOf(EdgeList); }
        }

        /// <summary>
        /// Gets the edges of the face's loops, each once.
        /// </summary>
        internal IEnumerable<Edge> EdgeList
        {
            get { return LoopList.SelectMany(loop => loop.CoedgeList).Select(coedge => coedge.Edge).Distinct(); }
        }

        /// <summary>
        /// Appends a new, empty loop.
        /// </summary>
        public Loop AddLoop()
        {
            Loop loop = new Loop(new Coedge[0]);
            LoopList.Add(loop);
            return loop;
        }

        /// <summary>
        /// Gets an independent copy that shares edges and vertices among its loops as this face does.
        /// </summary>
        public Face Clone()
        {
            return Clone(new Dictionary<object, object>());
        }

        /// <summary>
        /// Moves the face's vertices, curves and surface by an affine matrix.
        /// </summary>
        public void Transform(Matrix4 matrix)
        {
            Transform(new[] { this }, matrix);
        }

        /// <summary>
        /// Moves the face from a coordinate system's local coordinates into global ones.
        /// </summary>
        public void TransformLocalToGlobal(CoordinateSystem coordinateSystem)
        {
            Transform(coordinateSystem);
        }

        /// <summary>
        /// Gets a copy whose edges and vertices are taken from, or added to, the copies made so far.
        /// </summary>
        internal Face Clone(Dictionary<object, object> copies)
        {
            Loop[] loops = LoopList
                .Select(loop => new Loop(loop.CoedgeList.Select(coedge => new Coedge(null, coedge.Edge.Copy(copies), coedge.Orientation)).ToArray()))
                .ToArray();
            return new Face(Surface?.Copy(), loops);
        }

        /// <summary>
        /// Moves every vertex, curve and surface of some faces once by an affine matrix.
        /// </summary>
        internal static void Transform(IEnumerable<Face> faces, Matrix4 matrix)
        {
            List<Edge> edges = faces.SelectMany(face => face.EdgeList).Distinct().ToList();
            foreach (Vertex vertex in VerticesOf(edges))
            {
                vertex.Position = matrix * vertex.Position;
            }
            foreach (Curve curve in edges.Select(edge => edge.Curve).Where(curve => curve != null).Distinct())
            {
                curve.Transform(matrix);
            }
            foreach (Surface surface in faces.Select(face => face.Surface).Where(surface => surface != null).Distinct())
            {
                surface.Transform(matrix);
            }
        }

        /// <summary>
        /// Gets the start and end vertices of some edges, each once.
        /// </summary>
        internal static IEnumerable<Vertex> VerticesOf(IEnumerable<Edge> edges)
        {
            return edges.SelectMany(edge => new[] { edge.StartVertex, edge.EndVertex }).Distinct();
        }
    }
}
