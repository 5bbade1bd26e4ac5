/*
 * Tests for sweeping, revolving and projecting faces, each building a solid from a profile made by
 * Construct and checking its counts, extents and volume. AssertSound checks that the solid is
 * closed and that every face is planar and faces the way its outer loop turns, then returns the
 * enclosed volume. A shell that is open or has a face pointing inward therefore fails the test or
 * gives the wrong volume. The expected volumes assume circles built from 24 chords, which is why
 * 12·sin(π/12)·r², the area of such a polygon of radius r, recurs in the numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using Xunit;

namespace TALLENEX.Tests.Geometry
{
    public class SweepTests
    {
        /// <summary>
        /// Takes the start of each coedge in loop order, so the closing point is not repeated and a
        /// four-coedge loop gives four points.
        /// </summary>
        internal static List<Vector3> Points(Loop loop)
        {
            return loop.CoedgeList.Select(coedge => coedge.StartVertex.Position).ToList();
        }

        /// <summary>
        /// Checks that the solid is closed and each face planar, facing the way its outer loop turns; gives the volume.
        /// </summary>
        private static double AssertSound(BrepSolid solid)
        {
            // The volume sum below only means something for a closed shell, so closure is checked
            // first.
            Assert.True(solid.IsClosed);
            double volume = 0.0;
            foreach (Face face in solid.FaceList)
            {
                // IsType fails on any non-planar surface, so every solid in these tests must be
                // made of flat faces.
                Plane plane = Assert.IsType<Plane>(face.Surface);
                // Here % serves as the dot product; for unit vectors 0.999 allows about 2.6
                // degrees between the outer loop's turning normal and the plane normal, and a loop
                // turning the wrong way gives about −1.
                Assert.True(Functions.CalculateNormal(Points(face.LoopList[0])) % plane.Normal > 0.999);
                foreach (Loop loop in face.LoopList)
                {
                    List<Vector3> points = Points(loop);
                    // Each point's offset from the first point must have no component along the
                    // normal, which holds only if the loop lies in the face's plane.
                    Assert.All(points, point => Assert.True(Math.Abs((point - points[0]) % plane.Normal) < 1e-9));
                    // Summing p[i] × p[i+1] round a closed loop gives a vector normal to it whose
                    // length is twice its area; * between two vectors acts as the cross product.
                    Vector3 twiceArea = Vector3.Zero;
                    for (int i = 0; i < points.Count; i++)
                    {
                        // The modulo pairs the last point with the first, closing the polygon.
                        twiceArea += points[i] * points[(i + 1) % points.Count];
                    }
                    // By the divergence theorem the volume is the sum over loops of p0 · (twice
                    // the area vector) / 6, and hole loops take part, so a hole turning the other
                    // way subtracts. For the 2 × 3 × 4 box the base gives 0, the top 4 × 12 / 6 =
                    // 8, and the four sides 4 each, 24 in all.
                    volume += points[0] % twiceArea / 6.0;
                }
            }
            return volume;
        }

        /// <summary>
        /// A 2 × 3 rectangle swept 4 along Z must give a box of 6 faces, 12 edges, 8 vertices and
        /// volume 24.
        /// </summary>
        [Fact]
        public void SweptRectangleIsAClosedPrismAndTheProfileIsUnchanged()
        {
            Face profile;
            Construct.MakeRectangleFace(2, 3, out profile);
            BrepSolid solid;
            Sweep.SweepFace(profile, new Vector3(0, 0, 4), out solid);

            Assert.Equal(6, solid.FaceList.Count());
            Assert.Equal(12, solid.EdgeList.Count());
            Assert.Equal(8, solid.VertexList.Count());
            Assert.Equal(24, AssertSound(solid), 9);
            // Exactly one face must point up and one down: the two caps.
            Assert.Single(solid.FaceList, face => ((Plane)face.Surface).Normal == Vector3.ZAxis);
            Assert.Single(solid.FaceList, face => ((Plane)face.Surface).Normal == -Vector3.ZAxis);
            var box = new Box();
            foreach (Vertex vertex in solid.VertexList)
            {
                box.Expand(vertex.Position);
            }
            // The ±1 and ±1.5 bounds show the rectangle is centred on the origin, and the sweep
            // adds 0 to 4 in Z.
            Assert.Equal(new Vector3(1, 1.5, 4), box.MaxPoint);
            Assert.Equal(new Vector3(-1, -1.5, 0), box.MinPoint);

            // The sweep must leave the profile as it was: four vertices at z = 0, still facing +Z.
            Assert.Equal(4, profile.VertexList.Count());
            Assert.All(profile.VertexList, vertex => Assert.Equal(0, vertex.Position.Z));
            Assert.Equal(Vector3.ZAxis, ((Plane)profile.Surface).Normal);
        }

        /// <summary>
        /// Reversing the profile's surface makes its normal −Z, and the sweep also runs along −Z;
        /// AssertSound still demands outward faces and a positive volume.
        /// </summary>
        [Fact]
        public void SweepAgainstTheProfileNormalStillFacesOut()
        {
            Face profile;
            Construct.MakeCircleHollowFace(5, 1, out profile);
            profile.Surface.Reverse();
            BrepSolid solid;
            Sweep.SweepFace(profile, new Vector3(0, 0, -2), out solid);

            // The volume is a 24-chord ring between radii 5 and 4, 12·sin(π/12)·(25 − 16) in area,
            // times height 2.
            Assert.Equal(2 * 12 * Math.Sin(Math.PI / 12) * (25 - 16), AssertSound(solid), 9);
            Assert.Single(solid.FaceList, face => ((Plane)face.Surface).Normal == Vector3.ZAxis && face.LoopList.Count == 2);
            Assert.Single(solid.FaceList, face => ((Plane)face.Surface).Normal == -Vector3.ZAxis && face.LoopList.Count == 2);
        }

        /// <summary>
        /// Only AssertSound's checks matter here; its volume is not compared.
        /// </summary>
        [Fact]
        public void ScaledEndSweepMakesAFrustum()
        {
            Face profile;
            Construct.MakeCircleFace(1, out profile);
            BrepSolid solid;
            Sweep.SweepFaceScaledEnd(profile, new Vector3(0, 0, 2), 0.5, out solid);

            AssertSound(solid);
            Face end = solid.FaceList.Single(face => ((Plane)face.Surface).Normal == Vector3.ZAxis);
            // End vertices sit 0.5 from the end centre (0, 0, 2), half the profile's radius 1.
            Assert.All(end.VertexList, vertex => Assert.Equal(0.5, (vertex.Position - new Vector3(0, 0, 2)).Length(), 9));
        }

        /// <summary>
        /// The square spans x 1 to 2 and z 0 to 1. Its full turn is a 24-step ring of volume
        /// 12·sin(π/12)·(2² − 1²)·1 = 36·sin(π/12), with 24 faces per profile edge and no caps.
        /// </summary>
        [Fact]
        public void RevolvedSquareIsClosedAndCappedBelowAFullTurn()
        {
            Face square;
            Construct.MakePolygonFace(new[] { new Vector3(1, 0, 0), new Vector3(2, 0, 0), new Vector3(2, 0, 1), new Vector3(1, 0, 1) }, out square);
            BrepSolid full;
            Sweep.RevolveFace(square, Vector3.Zero, Vector3.ZAxis, 360, out full);
            Assert.Equal(36 * Math.Sin(Math.PI / 12), AssertSound(full), 9);
            Assert.Equal(4 * 24, full.FaceList.Count());

            BrepSolid quarter;
            // A quarter turn takes 6 of the 24 steps, giving a quarter of the volume, 4 × 6 side
            // faces and two caps.
            Sweep.RevolveFace(square, Vector3.Zero, Vector3.ZAxis, 90, out quarter);
            Assert.Equal(9 * Math.Sin(Math.PI / 12), AssertSound(quarter), 9);
            Assert.Equal(4 * 6 + 2, quarter.FaceList.Count());

            // A profile on the axis keeps one vertex per axis point and no faces of no area.
            Face touching;
            Construct.MakePolygonFace(new[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(1, 0, 1), new Vector3(0, 0, 1) }, out touching);
            BrepSolid cylinder;
            Sweep.RevolveFace(touching, Vector3.Zero, Vector3.ZAxis, 360, out cylinder);
            // The volume is that of a 24-chord disc of radius 1 and height 1, 12·sin(π/12).
            Assert.Equal(12 * Math.Sin(Math.PI / 12), AssertSound(cylinder), 9);
            Assert.Equal(2 + 2 * 24, cylinder.VertexList.Count());
        }

        [Fact]
        public void CircleSweptAlongAnLShapedPathIsClosedWithMitredJoints()
        {
            Face circle;
            Construct.MakeCircleFace(1, out circle);
            var corners = new[] { new Vector3(0, 0, 0), new Vector3(10, 0, 0), new Vector3(10, 10, 0) };
            var path = new List<Coedge>();
            for (int i = 0; i < 2; i++)
            {
                // Each path segment gets its own edge and its own vertices, so the shared corner
                // exists as two Vertex objects at one position.
                path.Add(new Coedge(null, new Edge(new Vertex(corners[i]), new Vertex(corners[i + 1])), Coedge.Direction.Forward));
            }
            BrepSolid solid;
            Sweep.SweepAlongPaths(circle, path, out solid);

            double circleArea = 12 * Math.Sin(Math.PI / 12);
            // Mitred joints keep the volume equal to the circle's area times the centreline
            // length, 10 + 10 = 20. The solid has 24 side faces per segment plus two caps.
            Assert.Equal(circleArea * 20, AssertSound(solid), 9);
            Assert.Equal(2 * 24 + 2, solid.FaceList.Count());

            // A path back to its start gives a ring without caps.
            path.Add(new Coedge(null, new Edge(new Vertex(corners[2]), new Vertex(new Vector3(0, 10, 0))), Coedge.Direction.Forward));
            path.Add(new Coedge(null, new Edge(new Vertex(new Vector3(0, 10, 0)), new Vertex(corners[0])), Coedge.Direction.Forward));
            Sweep.SweepAlongPaths(circle, path, out solid);
            // The closed square path is 40 long and gives 24 faces on each of its four segments.
            Assert.Equal(circleArea * 40, AssertSound(solid), 9);
            Assert.Equal(4 * 24, solid.FaceList.Count());

            // A quarter arc, run backwards, is followed in six chords.
            var arc = new Edge(new Vertex(new Vector3(10, 0, 0)), new Vertex(new Vector3(0, 10, 0)), new Arc(Vector3.Zero, Vector3.ZAxis, 10));
            Sweep.SweepAlongPaths(circle, new List<Coedge> { new Coedge(null, arc, Coedge.Direction.Reversed) }, out solid);
            // Each chord spans 15° of the radius-10 arc and is 2 × 10 × sin(π/24) long, so the
            // centreline is 6 × 20 × sin(π/24).
            Assert.Equal(circleArea * 6 * 20 * Math.Sin(Math.PI / 24), AssertSound(solid), 9);
            Assert.Equal(6 * 24 + 2, solid.FaceList.Count());
        }

        [Fact]
        public void ProjectedTopCapLiesOnTheTiltedPlane()
        {
            Face square;
            Construct.MakeRectangleFace(1, 1, out square);
            BrepSolid box;
            Sweep.SweepFace(square, Vector3.ZAxis, out box);
            Face top = box.FaceList.Single(face => ((Plane)face.Surface).Normal == Vector3.ZAxis);
            // Read as normal · p + distance = 0, as the assertion below reads it, this plane is z
            // = 1.5 − 0.2x. Over the square's x from −0.5 to 0.5 the top falls from 1.6 to 1.4, an
            // average height of 1.5, hence volume 1.5.
            var plane = new Plane(new Vector3(-0.2, 0, -1).GetNormalizedCopy(), 1.5 / new Vector3(0.2, 0, 1).Length());

            Modify.ProjectOntoSurface(top, plane);

            // The face takes the given plane object itself.
            Assert.Same(plane, top.Surface);
            Assert.All(top.VertexList, vertex => Assert.True(Math.Abs(plane.Normal % vertex.Position + plane.Distance) < 1e-9));
            Assert.Equal(1.5, AssertSound(box), 9);

            // The vertices of a leaning prism move along its side edges.
            Sweep.SweepFace(square, new Vector3(1, 0, 1), out box);
            top = box.FaceList.Single(face => face.VertexList.All(vertex => vertex.Position.Z == 1));
            Modify.ProjectOntoSurface(top, new Plane(Vector3.ZAxis, -2));
            Assert.Equal(2, AssertSound(box), 9);
            Assert.Contains(box.VertexList, vertex => vertex.Position == new Vector3(2.5, 0.5, 2));
        }
    }
}
