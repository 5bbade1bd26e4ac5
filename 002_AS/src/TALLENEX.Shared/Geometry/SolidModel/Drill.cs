using System;
using System.Collections.Generic;
using System.Linq;

namespace TALLENEX.Shared.Geometry.SolidModel
{
    /// <summary>
    /// Drills through-holes in solids bounded by planar faces, such as plates.
    /// </summary>
    public static class Drill
    {
        /// <summary>
        /// How many straight pieces stand for a full circle.
        /// </summary>
        private const int CircleSegments = 16;

        /// <summary>
        /// How far in mm a hole's centre may lie off the face it pierces (imported positions may be single precision).
        /// </summary>
        private const double FaceTolerance = 0.01;

        /// <summary>
        /// Where and how a hole meets a face of a solid.
        /// </summary>
        public class Hole
        {
            /// <summary>
            /// The shapes of hole.
            /// </summary>
            public enum HoleShape
            {
                /// <summary>A circle; when <see cref="SlotVector"/> is set, a slot: two half circles about
                /// centre ± SlotVector / 2 joined by straight sides.</summary>
                Round,

                /// <summary>A rectangle as long as <see cref="SlotVector"/> and twice the radius wide, centred on the
                /// centre.</summary>
                Slot
            }

            /// <summary>
            /// Initializes a hole.
            /// </summary>
            /// <param name="shape">The shape of the hole.</param>
            /// <param name="centre">The centre of the hole on the face.</param>
            /// <param name="normal">The normal of the hole's face.</param>
            /// <param name="radius">The radius, or a slot's half width.</param>
            public Hole(HoleShape shape, Vector3 centre, Vector3 normal, double radius)
            {
                Shape = shape;
                Centre = centre;
                Normal = normal;
                Radius = radius;
            }

            /// <summary>
            /// Gets the centre of the hole on the face.
            /// </summary>
            public Vector3 Centre { get; }

            /// <summary>
            /// Gets the normal of the hole's face.
            /// </summary>
            public Vector3 Normal { get; }

            /// <summary>
            /// Gets or sets the vector along which the hole is stretched into a slot; zero for a plain round hole.
            /// </summary>
            public Vector3 SlotVector { get; set; }

            /// <summary>
            /// Gets the shape of the hole.
            /// </summary>
            internal HoleShape Shape { get; }

            /// <summary>
            /// Gets the radius, or a slot's half width.
            /// </summary>
            internal double Radius { get; }
        }

        /// <summary>
        /// Drills a hole through a solid from one planar face to another: each of the two faces gets an inner loop
        /// (clockwise about the face's normal), and the bore gets planar side faces, so that a closed solid stays closed.
        /// The outline is that of <paramref name="entry"/>, running along the line from its centre to the centre of
        /// <paramref name="exit"/>.
        /// </summary>
        /// <param name="solid">The solid to drill.</param>
        /// <param name="entry">The hole on the face where the drill goes in; its outward normal must oppose the drill.</param>
        /// <param name="exit">The hole on the face where the drill comes out.</param>
        /// <param name="option">Always false at the callers; it changes nothing.</param>
        /// <returns>False, leaving the solid as it was, when the line does not enter and leave through planar faces at
        /// the two centres.</returns>
        public static bool DrillHole(BrepSolid solid, Hole entry, Hole exit, bool option)
        {
            Vector3 axis = exit.Centre - entry.Centre;
            Face entryFace = PiercedFace(solid, entry.Centre, axis, -1.0);
            Face exitFace = PiercedFace(solid, exit.Centre, axis, 1.0);
            if (entryFace == null || exitFace == null)
            {
                return false;
            }

            List<Vector3> outline = Outline(entry, axis);
            int count = outline.Count;
            Vertex[] entryVertices = outline.Select(point => new Vertex(OntoFace(point, axis, entryFace))).ToArray();
            Vertex[] exitVertices = outline.Select(point => new Vertex(OntoFace(point, axis, exitFace))).ToArray();
            Edge[] entryEdges = new Edge[count];
            Edge[] exitEdges = new Edge[count];
            Edge[] boreEdges = new Edge[count];
            for (int i = 0; i < count; i++)
            {
                entryEdges[i] = new Edge(entryVertices[i], entryVertices[(i + 1) % count]);
                exitEdges[i] = new Edge(exitVertices[i], exitVertices[(i + 1) % count]);
                boreEdges[i] = new Edge(entryVertices[i], exitVertices[i]);
            }

            // The outline runs anticlockwise about the axis: clockwise about the entry face's normal, which opposes
            // the axis, and anticlockwise about the exit face's, so the exit loop runs the other way.
            Loop entryLoop = entryFace.AddLoop();
            Loop exitLoop = exitFace.AddLoop();
            List<Face> boreFaces = new List<Face>();
            for (int i = 0; i < count; i++)
            {
                int next = (i + 1) % count;
                entryLoop.AddCoedge(entryEdges[i], Coedge.Direction.Forward);
                exitLoop.AddCoedge(exitEdges[count - 1 - i], Coedge.Direction.Reversed);
                Loop side = new Loop(new[]
                {
                    new Coedge(null, entryEdges[i], Coedge.Direction.Reversed),
                    new Coedge(null, boreEdges[i], Coedge.Direction.Forward),
                    new Coedge(null, exitEdges[i], Coedge.Direction.Forward),
                    new Coedge(null, boreEdges[next], Coedge.Direction.Reversed)
                });
                Vector3[] corners = { entryVertices[next].Position, entryVertices[i].Position, exitVertices[i].Position, exitVertices[next].Position };
                boreFaces.Add(new Face(new Plane(corners[1], Functions.CalculateNormal(corners)), new[] { side }));
            }
            solid.LumpList.SelectMany(lump => lump.ShellList).First(shell => shell.FaceList.Contains(entryFace)).FaceList.AddRange(boreFaces);
            return true;
        }

        /// <summary>
        /// Gets the planar face nearest to a centre, within the tolerance, that the axis line pierces inside its outer
        /// loop, with a normal on the given side of the axis; null when there is none.
        /// </summary>
        private static Face PiercedFace(BrepSolid solid, Vector3 centre, Vector3 axis, double side)
        {
            Face pierced = null;
            double nearest = FaceTolerance;
            foreach (Face face in solid.FaceList)
            {
                Plane plane = face.Surface as Plane;
                if (plane == null || face.LoopList.Count == 0 || side * (plane.Normal % axis) <= 0.0)
                {
                    continue;
                }
                double along = -(plane.Normal % centre + plane.Distance) / (plane.Normal % axis);
                double gap = Math.Abs(along) * axis.Length();
                if (gap <= nearest && Inside(centre + along * axis, plane.Normal, face.LoopList[0]))
                {
                    nearest = gap;
                    pierced = face;
                }
            }
            return pierced;
        }

        /// <summary>
        /// Gets whether a point in a loop's plane lies inside the loop, counting crossings in the plane of the two
        /// co-ordinates that the normal leans on least.
        /// </summary>
        private static bool Inside(Vector3 point, Vector3 normal, Loop loop)
        {
            Func<Vector3, Vector2> flat;
            if (Math.Abs(normal.X) >= Math.Abs(normal.Y) && Math.Abs(normal.X) >= Math.Abs(normal.Z))
            {
                flat = position => new Vector2(position.Y, position.Z);
            }
            else if (Math.Abs(normal.Y) >= Math.Abs(normal.Z))
            {
                flat = position => new Vector2(position.Z, position.X);
            }
            else
            {
                flat = position => new Vector2(position.X, position.Y);
            }
            Vector2 at = flat(point);
            List<Vector2> corners = loop.CoedgeList.Select(coedge => flat(coedge.StartVertex.Position)).ToList();
            bool inside = false;
            for (int i = 0, j = corners.Count - 1; i < corners.Count; j = i++)
            {
                if ((corners[i].Y > at.Y) != (corners[j].Y > at.Y)
                    && at.X < corners[i].X + (corners[j].X - corners[i].X) * (at.Y - corners[i].Y) / (corners[j].Y - corners[i].Y))
                {
                    inside = !inside;
                }
            }
            return inside;
        }

        /// <summary>
        /// Gets a hole's outline in the plane through its centre across the axis, anticlockwise about the axis.
        /// </summary>
        private static List<Vector3> Outline(Hole hole, Vector3 axis)
        {
            Vector3 direction = axis.GetNormalizedCopy();
            Vector3 slot = hole.SlotVector - direction * (direction % hole.SlotVector);
            bool stretched = slot.Length() > Intersect.DistanceTolerance;
            Vector3 across = stretched ? slot.GetNormalizedCopy() : (direction * (Math.Abs(direction.X) < 0.9 ? Vector3.XAxis : Vector3.YAxis)).GetNormalizedCopy();
            Vector3 up = direction * across;
            Vector3 half = stretched ? slot * 0.5 : Vector3.Zero;
            List<Vector3> points = new List<Vector3>();
            if (hole.Shape == Hole.HoleShape.Slot)
            {
                Vector3 side = up * hole.Radius;
                points.Add(hole.Centre - half - side);
                points.Add(hole.Centre + half - side);
                points.Add(hole.Centre + half + side);
                points.Add(hole.Centre - half + side);
                return points;
            }
            for (int k = 0; k < CircleSegments; k++)
            {
                double angle = 2.0 * Math.PI * k / CircleSegments - Math.PI / 2.0;
                Vector3 rim = hole.Radius * (Math.Cos(angle) * across + Math.Sin(angle) * up);
                if (stretched && k % (CircleSegments / 2) == 0)
                {
                    // A straight side starts here: the rim point stands at both ends of the slot.
                    points.Add(hole.Centre + (k == 0 ? -half : half) + rim);
                    points.Add(hole.Centre + (k == 0 ? half : -half) + rim);
                }
                else
                {
                    points.Add(hole.Centre + (Math.Cos(angle) > 0.0 ? half : -half) + rim);
                }
            }
            return points;
        }

        /// <summary>
        /// Moves a point along the axis onto a face's plane.
        /// </summary>
        private static Vector3 OntoFace(Vector3 point, Vector3 axis, Face face)
        {
            Plane plane = (Plane)face.Surface;
            return point - (plane.Normal % point + plane.Distance) / (plane.Normal % axis) * axis;
        }
    }
}
