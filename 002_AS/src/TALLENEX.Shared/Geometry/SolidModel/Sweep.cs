using System;
using System.Collections.Generic;
using System.Linq;

namespace TALLENEX.Shared.Geometry.SolidModel
{
    /// <summary>
    /// Makes closed solids of planar faces by sweeping a planar profile face along a vector, around an axis or along a path.
    /// The profile is only read. Arc edges (an <see cref="Arc"/> curve, running anticlockwise about its normal from the
    /// edge's start to its end) are approximated by straight segments of at most <see cref="Construct.SegmentAngle"/>.
    /// </summary>
    public static class Sweep
    {
        private const double Tolerance = 1e-6;

        /// <summary>
        /// Sweeps a profile along a vector into a prism: two caps and one side face per profile edge, facing out whichever way
        /// the profile faces. The cap normals are exactly -vector and +vector, unit, unless the profile leans to the vector.
        /// </summary>
        public static void SweepFace(Face profile, Vector3 vector, out BrepSolid solid)
        {
            SweepFaceScaledEnd(profile, vector, 1.0, out solid);
        }

        /// <summary>
        /// Sweeps a profile along a vector, scaling the end cap by <paramref name="endScale"/> about the profile's origin (a frustum).
        /// </summary>
        public static void SweepFaceScaledEnd(Face profile, Vector3 vector, double endScale, out BrepSolid solid)
        {
            Vector3 direction = vector.GetNormalizedCopy();
            List<List<Vector3>> start = Polygons(profile, direction);
            Vector3 normal = Functions.CalculateNormal(start[0]);
            if (normal % direction > 1.0 - 1e-9)
            {
                normal = direction;
            }
            List<List<Vector3>> end = start.Select(polygon => polygon.Select(point => point * endScale + vector).ToList()).ToList();
            solid = Loft(new List<List<List<Vector3>>> { start, end }, false, -normal, normal);
        }

        /// <summary>
        /// Revolves a profile about the axis through a point by an angle in degrees (right-hand rule). Below 360 degrees the
        /// solid has two end caps; at 360 it has none. Profile points on the axis stay single vertices.
        /// </summary>
        public static void RevolveFace(Face profile, Vector3 axisPoint, Vector3 axisDirection, double angleDegrees, out BrepSolid solid)
        {
            Vector3 axis = axisDirection.GetNormalizedCopy();
            List<Vector3> positions = profile.VertexList.Select(vertex => vertex.Position).ToList();
            Vector3 centre = positions.Aggregate(Vector3.Zero, (sum, point) => sum + point) / positions.Count;
            List<List<Vector3>> polygons = Polygons(profile, axis * (centre - axisPoint));
            bool full = angleDegrees >= 360.0 - 1e-9;
            double angle = Math.Min(angleDegrees, 360.0) * Math.PI / 180.0;
            int count = Math.Max(1, (int)Math.Ceiling(angle / Construct.SegmentAngle - 1e-9));
            var sections = new List<List<List<Vector3>>>();
            for (int k = 0; k < (full ? count : count + 1); k++)
            {
                Matrix4 rotation = Matrix4.RotationAboutAxis(axisPoint, axis, angle * k / count);
                sections.Add(polygons.Select(polygon => polygon.Select(point => ((point - axisPoint) * axis).Length() < Tolerance ? point : rotation * point).ToList()).ToList());
            }
            solid = Loft(sections, full, null, null);
        }

        /// <summary>
        /// Sweeps a profile along a chain of coedges, mitred at the joints. The profile's local XY plane is placed at the start
        /// of the path with +Z along the path, and carried along without twist. A path that ends where it starts gives a ring
        /// without caps.
        /// </summary>
        public static void SweepAlongPaths(Face profile, List<Coedge> path, out BrepSolid solid)
        {
            var points = new List<Vector3>();
            foreach (Vector3 point in path.SelectMany(coedge => CoedgePoints(coedge)).Concat(new[] { path[path.Count - 1].EndVertex.Position }))
            {
                if (points.Count == 0 || (point - points[points.Count - 1]).Length() > Tolerance)
                {
                    points.Add(point);
                }
            }
            bool closed = points.Count > 3 && (points[0] - points[points.Count - 1]).Length() <= Tolerance * 10.0;
            if (closed)
            {
                points.RemoveAt(points.Count - 1);
            }
            int segments = closed ? points.Count : points.Count - 1;
            List<Vector3> tangents = Enumerable.Range(0, segments).Select(i => (points[(i + 1) % points.Count] - points[i]).GetNormalizedCopy()).ToList();
            var frames = new List<Matrix3> { Vector3.ZAxis.GetRotationTo(tangents[0]).GetRotationMatrix() };
            for (int i = 1; i < segments; i++)
            {
                frames.Add(tangents[i - 1].GetRotationTo(tangents[i]).GetRotationMatrix() * frames[i - 1]);
            }
            List<List<Vector3>> polygons = Polygons(profile, Vector3.ZAxis);
            var sections = new List<List<List<Vector3>>>();
            for (int i = 0; i < points.Count; i++)
            {
                int incoming = i > 0 ? i - 1 : (closed ? segments - 1 : 0);
                Vector3 mitre = (tangents[incoming] + tangents[Math.Min(i, segments - 1)]).GetNormalizedCopy();
                Vector3 origin = points[i];
                Vector3 along = tangents[incoming];
                Matrix3 frame = frames[incoming];
                sections.Add(polygons.Select(polygon => polygon.Select(point =>
                {
                    Vector3 placed = origin + frame * point;
                    return placed - along * (((placed - origin) % mitre) / (along % mitre));
                }).ToList()).ToList());
            }
            solid = Loft(sections, closed, null, null);
        }

        /// <summary>
        /// Gets the points of each loop of a face, arcs approximated, with each loop reversed when the outer loop turns
        /// clockwise about the given direction.
        /// </summary>
        private static List<List<Vector3>> Polygons(Face face, Vector3 direction)
        {
            var polygons = new List<List<Vector3>>();
            foreach (Loop loop in face.LoopList)
            {
                var polygon = new List<Vector3>();
                foreach (Vector3 point in loop.CoedgeList.SelectMany(coedge => CoedgePoints(coedge)))
                {
                    if (polygon.Count == 0 || point != polygon[polygon.Count - 1])
                    {
                        polygon.Add(point);
                    }
                }
                while (polygon.Count > 1 && polygon[0] == polygon[polygon.Count - 1])
                {
                    polygon.RemoveAt(polygon.Count - 1);
                }
                polygons.Add(polygon);
            }
            if (Functions.CalculateNormal(polygons[0]) % direction < 0.0)
            {
                polygons.ForEach(polygon => polygon.Reverse());
            }
            return polygons;
        }

        /// <summary>
        /// Gets the points along a coedge from its start, not including its end.
        /// </summary>
        private static List<Vector3> CoedgePoints(Coedge coedge)
        {
            Edge edge = coedge.Edge;
            var points = new List<Vector3> { edge.StartVertex.Position };
            Arc arc = edge.Curve as Arc;
            if (arc != null)
            {
                Vector3 normal = arc.Normal.GetNormalizedCopy();
                Vector3 start = edge.StartVertex.Position - arc.Centre;
                Vector3 end = edge.EndVertex.Position - arc.Centre;
                double angle = Math.Atan2((start * end) % normal, start % end);
                if (angle <= 1e-9)
                {
                    angle += 2.0 * Math.PI;
                }
                int count = Math.Max(1, (int)Math.Ceiling(angle / Construct.SegmentAngle - 1e-9));
                for (int k = 1; k < count; k++)
                {
                    points.Add(arc.Centre + Matrix3.AxisAngleRotation(normal, angle * k / count) * start);
                }
            }
            points.Add(edge.EndVertex.Position);
            if (coedge.Orientation == Coedge.Direction.Reversed)
            {
                points.Reverse();
            }
            points.RemoveAt(points.Count - 1);
            return points;
        }

        /// <summary>
        /// Joins matching points of successive sections (each a list of polygons, turning anticlockwise about the direction of
        /// travel) by planar side faces; caps the first and last sections unless the chain is closed. Coincident points of
        /// successive sections, and successive coincident points of one section (a cone's point), share a vertex, and faces
        /// that collapse are left out.
        /// </summary>
        private static BrepSolid Loft(List<List<List<Vector3>>> sections, bool closed, Vector3? startNormal, Vector3? endNormal)
        {
            var rings = new List<List<List<Vertex>>>();
            for (int k = 0; k < sections.Count; k++)
            {
                Vertex last = null;
                rings.Add(sections[k].Select((polygon, l) => polygon.Select((point, i) => last =
                    k > 0 && rings[k - 1][l][i].Position == point ? rings[k - 1][l][i] : last != null && last.Position == point ? last : new Vertex(point)).ToList()).ToList());
            }
            var edges = new Dictionary<Tuple<Vertex, Vertex>, Edge>();
            var faces = new List<Face>();
            for (int k = 0; k < (closed ? rings.Count : rings.Count - 1); k++)
            {
                List<List<Vertex>> from = rings[k];
                List<List<Vertex>> to = rings[(k + 1) % rings.Count];
                for (int l = 0; l < from.Count; l++)
                {
                    for (int i = 0; i < from[l].Count; i++)
                    {
                        int j = (i + 1) % from[l].Count;
                        AddFace(faces, edges, new[] { new List<Vertex> { from[l][i], from[l][j], to[l][j], to[l][i] } }, null);
                    }
                }
            }
            if (!closed)
            {
                AddFace(faces, edges, rings[0].Select(polygon => Enumerable.Reverse(polygon).ToList()), startNormal);
                AddFace(faces, edges, rings[rings.Count - 1], endNormal);
            }
            return new BrepSolid(new Lump(new Shell(faces.ToArray())));
        }

        /// <summary>
        /// Adds a planar face with loops through the vertices, dropping repeated vertices and loops that collapse. Each edge
        /// is shared with the face that runs it the other way.
        /// </summary>
        private static void AddFace(List<Face> faces, Dictionary<Tuple<Vertex, Vertex>, Edge> edges, IEnumerable<List<Vertex>> polygons, Vector3? normal)
        {
            var loops = new List<Loop>();
            List<Vertex> first = null;
            foreach (List<Vertex> polygon in polygons)
            {
                var vertices = new List<Vertex>();
                foreach (Vertex vertex in polygon)
                {
                    if (vertices.Count == 0 || vertices[vertices.Count - 1] != vertex)
                    {
                        vertices.Add(vertex);
                    }
                }
                while (vertices.Count > 1 && vertices[0] == vertices[vertices.Count - 1])
                {
                    vertices.RemoveAt(vertices.Count - 1);
                }
                if (vertices.Count < 3)
                {
                    continue;
                }
                first = first ?? vertices;
                var coedges = new Coedge[vertices.Count];
                for (int i = 0; i < vertices.Count; i++)
                {
                    Vertex start = vertices[i];
                    Vertex end = vertices[(i + 1) % vertices.Count];
                    Edge edge;
                    if (edges.TryGetValue(Tuple.Create(end, start), out edge) && edge.ReversedCoedge == null)
                    {
                        coedges[i] = new Coedge(null, edge, Coedge.Direction.Reversed);
                    }
                    else
                    {
                        edge = new Edge(start, end);
                        edges[Tuple.Create(start, end)] = edge;
                        coedges[i] = new Coedge(null, edge, Coedge.Direction.Forward);
                    }
                }
                loops.Add(new Loop(coedges));
            }
            if (first != null)
            {
                Vector3 faceNormal = normal ?? Functions.CalculateNormal(first.Select(vertex => vertex.Position));
                faces.Add(new Face(new Plane(first[0].Position, faceNormal), loops.ToArray()));
            }
        }
    }
}
