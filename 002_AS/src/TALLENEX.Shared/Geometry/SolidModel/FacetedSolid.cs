using System;
using System.Collections.Generic;
using System.Linq;

namespace TALLENEX.Shared.Geometry.SolidModel
{
    /// <summary>
    /// An indexed polygon mesh: positions, faces as lists of position indices, and edge sections (polylines) as index lists.
    /// </summary>
    public class FacetedSolid : ISolid
    {
        /// <summary>
        /// What <see cref="ConvertToBrepSolid"/> does with the boundaries that the faces leave open.
        /// </summary>
        public enum StitchAction
        {
            /// <summary>Leave them open.</summary>
            Default,
            /// <summary>Close each boundary cycle with a planar face.</summary>
            FillHolesWithPolygon
        }

        /// <summary>
        /// Initializes a mesh of faces; a null list counts as empty.
        /// </summary>
        public FacetedSolid(List<Vector3> vertices, List<List<int>> faces)
            : this(vertices, faces, null)
        {
        }

        /// <summary>
        /// Initializes a mesh of faces and edge sections; a null list counts as empty.
        /// </summary>
        public FacetedSolid(List<Vector3> vertices, List<List<int>> faces, List<List<int>> edgeSections)
        {
            Vertices = vertices ?? new List<Vector3>();
            Faces = faces ?? new List<List<int>>();
            EdgeSections = edgeSections ?? new List<List<int>>();
        }

        /// <summary>
        /// Gets the positions.
        /// </summary>
        public List<Vector3> Vertices { get; }

        /// <summary>
        /// Gets the faces, each a list of indices into <see cref="Vertices"/>.
        /// </summary>
        public List<List<int>> Faces { get; }

        /// <summary>
        /// Gets the edge sections, each a polyline of indices into <see cref="Vertices"/>.
        /// </summary>
        public List<List<int>> EdgeSections { get; }

        /// <summary>
        /// Appends positions and faces whose indices count from the first appended position.
        /// </summary>
        public void Add(List<Vector3> vertices, List<List<int>> faces)
        {
            Add(vertices, faces, null);
        }

        /// <summary>
        /// Appends positions, faces and edge sections whose indices count from the first appended position; a null list counts as empty.
        /// </summary>
        public void Add(List<Vector3> vertices, List<List<int>> faces, List<List<int>> edgeSections)
        {
            int offset = Vertices.Count;
            Vertices.AddRange(vertices ?? new List<Vector3>());
            Faces.AddRange(Shift(faces, offset));
            EdgeSections.AddRange(Shift(edgeSections, offset));
        }

        /// <summary>
        /// Gets the B-rep of the faces: one vertex per position, one edge per pair of positions that faces run along
        /// in opposite directions (a face that runs along an edge in the direction already used gets an edge of its own),
        /// and one plane per face. Edge sections are left out.
        /// </summary>
        public BrepSolid ConvertToBrepSolid(StitchAction action)
        {
            List<Vertex> vertices = Vertices.Select(position => new Vertex(position)).ToList();
            Dictionary<Tuple<int, int>, Edge> edges = new Dictionary<Tuple<int, int>, Edge>();
            List<Face> faces = new List<Face>();
            foreach (List<int> indices in Faces)
            {
                List<Coedge> coedges = new List<Coedge>();
                for (int i = 0; i < indices.Count; i++)
                {
                    int fromIndex = indices[i];
                    int toIndex = indices[(i + 1) % indices.Count];
                    Vertex from = vertices[fromIndex];
                    Vertex to = vertices[toIndex];
                    Tuple<int, int> key = Tuple.Create(Math.Min(fromIndex, toIndex), Math.Max(fromIndex, toIndex));
                    Edge edge;
                    edges.TryGetValue(key, out edge);
                    Coedge.Direction direction = edge != null && edge.StartVertex == to ? Coedge.Direction.Reversed : Coedge.Direction.Forward;
                    if (edge == null || (direction == Coedge.Direction.Forward ? edge.ForwardCoedge : edge.ReversedCoedge) != null)
                    {
                        edge = new Edge(from, to);
                        edges[key] = edge;
                        direction = Coedge.Direction.Forward;
                    }
                    coedges.Add(new Coedge(null, edge, direction));
                }
                faces.Add(MakePolygonFace(coedges));
            }
            if (action == StitchAction.FillHolesWithPolygon)
            {
                faces.AddRange(FillHoles(faces));
            }
            return new BrepSolid(new Lump(new Shell(faces.ToArray())));
        }

        /// <summary>
        /// Gets the smallest axis-aligned box that holds every position moved by a matrix; undefined when there are none.
        /// </summary>
        public Box GetBoundingBox(Matrix4 matrix)
        {
            Box box = new Box();
            foreach (Vector3 position in Vertices)
            {
                box.Expand(matrix * position);
            }
            return box;
        }

        /// <summary>
        /// Moves every position by an affine matrix.
        /// </summary>
        public void Transform(Matrix4 matrix)
        {
            for (int i = 0; i < Vertices.Count; i++)
            {
                Vertices[i] = matrix * Vertices[i];
            }
        }

        private static IEnumerable<List<int>> Shift(List<List<int>> indexLists, int offset)
        {
            return (indexLists ?? new List<List<int>>()).Select(indices => indices.Select(index => index + offset).ToList()).ToList();
        }

        /// <summary>
        /// Gets a face for each cycle of edges that have only one coedge, running against that coedge.
        /// </summary>
        private static List<Face> FillHoles(List<Face> faces)
        {
            // The open edges, by the vertex that a coedge filling the hole would start at.
            Dictionary<Vertex, List<Edge>> openEdges = new Dictionary<Vertex, List<Edge>>();
            foreach (Edge edge in faces.SelectMany(face => face.EdgeList).Distinct().Where(edge => edge.ForwardCoedge == null || edge.ReversedCoedge == null))
            {
                Vertex start = edge.ForwardCoedge == null ? edge.StartVertex : edge.EndVertex;
                if (!openEdges.ContainsKey(start))
                {
                    openEdges.Add(start, new List<Edge>());
                }
                openEdges[start].Add(edge);
            }
            List<Face> holes = new List<Face>();
            while (openEdges.Count > 0)
            {
                Vertex first = openEdges.Keys.First();
                Vertex at = first;
                List<Coedge> coedges = new List<Coedge>();
                List<Edge> leaving;
                while (openEdges.TryGetValue(at, out leaving))
                {
                    Edge edge = leaving[leaving.Count - 1];
                    leaving.RemoveAt(leaving.Count - 1);
                    if (leaving.Count == 0)
                    {
                        openEdges.Remove(at);
                    }
                    Coedge coedge = new Coedge(null, edge, edge.ForwardCoedge == null ? Coedge.Direction.Forward : Coedge.Direction.Reversed);
                    coedges.Add(coedge);
                    at = coedge.EndVertex;
                    if (at == first)
                    {
                        break;
                    }
                }
                holes.Add(MakePolygonFace(coedges));
            }
            return holes;
        }

        private static Face MakePolygonFace(List<Coedge> coedges)
        {
            List<Vector3> points = coedges.Select(coedge => coedge.StartVertex.Position).ToList();
            return new Face(new Plane(points.FirstOrDefault(), Functions.CalculateNormal(points)), new[] { new Loop(coedges.ToArray()) });
        }
    }
}
