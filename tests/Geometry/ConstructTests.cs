/*
 * Checks the Construct builders for section faces (I, T, L, U, C, hollow rectangle and hollow
 * circle), for circles in any plane, and for thick polyline, polygon and line loops. The checks
 * cover area, vertex count and chosen points. Area requires a face in the XY plane with normal +Z,
 * an anticlockwise first loop and clockwise later loops. It then sums their signed areas, so holes
 * subtract. Loop positions come from SweepTests.Points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using Xunit;

namespace TALLENEX.Tests.Geometry
{
    public class ConstructTests
    {
        /// <summary>
        /// Gets the area of a loop in the XY plane: positive when it turns anticlockwise.
        /// </summary>
        private static double SignedArea(Loop loop)
        {
            List<Vector3> points = SweepTests.Points(loop);
            double twiceArea = 0.0;
            for (int i = 0; i < points.Count; i++)
            {
                Vector3 next = points[(i + 1) % points.Count];
                twiceArea += points[i].X * next.Y - next.X * points[i].Y;
            }
            return twiceArea / 2.0;
        }

        /// <summary>
        /// Because hole loops are asserted negative, the sum is the outer area minus the holes.
        /// </summary>
        private static double Area(Face face)
        {
            Assert.Equal(Vector3.ZAxis, ((Plane)face.Surface).Normal);
            Assert.True(SignedArea(face.LoopList[0]) > 0.0);
            Assert.All(face.LoopList.Skip(1), loop => Assert.True(SignedArea(loop) < 0.0));
            return face.LoopList.Sum(loop => SignedArea(loop));
        }

        [Fact]
        public void IShapeHasTheExpectedOutline()
        {
            Face face;
            // The asserted points show an outline spanning y ±100 and x ±50, with flanges 10 thick
            // and a web 6 thick. The area is two 100-by-10 flanges plus a 180-by-6 web: 2000 +
            // 1080 = 3080.
            Construct.MakeIShapeFace(200, 100, 10, 6, 0, 0, 0, out face);
            List<Vector3> points = SweepTests.Points(face.LoopList.Single());
            Assert.Equal(12, points.Count);
            Assert.Equal(2 * 100 * 10 + (200 - 2 * 10) * 6, Area(face), 9);
            Assert.Contains(new Vector3(3, 90, 0), points);
            Assert.Contains(new Vector3(-50, -90, 0), points);
            Assert.Equal(100, points.Max(point => point.Y));
            Assert.Equal(-50, points.Min(point => point.X));

            // Root fillets, six chords a quarter turn, add material in the four corners between web and flanges, tangent to both.
            Construct.MakeIShapeFace(200, 100, 10, 6, 12, 0, 0, out face);
            points = SweepTests.Points(face.LoopList.Single());
            Assert.Equal(3080 + 4 * 144 * (1 - 3 * Math.Sin(Math.PI / 12)), Area(face), 9);
            Assert.Contains(points, point => Math.Abs(point.X - 3) < 1e-9 && Math.Abs(point.Y - 78) < 1e-9);
            Assert.Contains(points, point => Math.Abs(point.X - 15) < 1e-9 && Math.Abs(point.Y - 90) < 1e-9);
        }

        [Fact]
        public void SectionsHaveTheirAreasAndHolesTurnClockwise()
        {
            Face face;
            Construct.MakeTShapeFace(100, 80, 6, 10, 0, 0, 0, 0, 0, out face);
            // Flange 80 by 10, plus a web of the remaining 100 − 10 = 90 by 6.
            Assert.Equal(80 * 10 + 90 * 6, Area(face), 9);
            Construct.MakeLShapeFace(100, 60, 8, 0, 0, 0, out face);
            // Two legs of thickness 8 along 100 and 60, with the shared 8-by-8 corner counted
            // once.
            Assert.Equal(8 * (100 + 60 - 8), Area(face), 9);
            Construct.MakeUShapeFace(100, 50, 6, 8, 0, 0, 0, out face);
            // Two 50-by-8 flanges plus a web of 100 − 2 · 8 = 84 by 6.
            Assert.Equal(2 * 50 * 8 + 84 * 6, Area(face), 9);
            Construct.MakeCShapeFace(100, 50, 2, 15, 0, out face);
            // A 2-thick strip along the web, both flanges and both 15 lips. Summing these full
            // lengths counts each of the four 2-by-2 bends twice, hence the − 16.
            Assert.Equal(2 * (100 + 2 * 50 + 2 * 15) - 4 * 4, Area(face), 9);
            Construct.MakeRectangleHollowFace(100, 60, 5, 0, 0, out face);
            // A wall of 5 leaves an inner 90-by-50 hole.
            Assert.Equal(100 * 60 - 90 * 50, Area(face), 9);
            Construct.MakeCircleHollowFace(10, 2, out face);
            Assert.Equal(2, face.LoopList.Count);
            // Radius 10 less wall 2 puts every hole vertex at distance 8 from the centre.
            Assert.All(face.LoopList[1].CoedgeList, coedge => Assert.Equal(8, coedge.StartVertex.Position.Length(), 9));
            // A regular n-gon with circumradius r has area (n/2) · r² · sin(2π/n). With 24 sides
            // this is 12 · r² · sin(π/12), taken here for the outer circle (r = 10) and the inner
            // circle (r = 8).
            Assert.Equal(12 * Math.Sin(Math.PI / 12) * (100 - 64), Area(face), 9);
        }

        [Fact]
        public void CircleAboutAPointLiesInThePlaneOfItsNormal()
        {
            Face face;
            Vector3 centre = new Vector3(1, 2, 3);
            Vector3 normal = new Vector3(1, 1, 0).GetNormalizedCopy();
            Construct.MakeCircleFace(5, centre, normal, out face);
            List<Vector3> points = SweepTests.Points(face.LoopList.Single());
            // The `%` operator is the dot product, so the next check keeps every offset from the
            // centre perpendicular to the normal.
            Assert.All(points, point => Assert.Equal(5, (point - centre).Length(), 9));
            Assert.All(points, point => Assert.Equal(0, (point - centre) % normal, 9));
            // The normal of the generated points matching the given one means the loop runs
            // anticlockwise about it.
            Assert.True((Functions.CalculateNormal(points) - normal).Length() < 1e-9);
        }

        [Fact]
        public void ThickPolylineIsMitredAndSquareEnded()
        {
            Loop loop;
            // With a width of 2, each side sits 1 off the centreline. The outer mitre is at
            // (11,-1) and the inner at (9,1), and the open end at x = 0 is cut square. The area is
            // the width times the centreline length of 20, with the mitre's gain and loss
            // cancelling.
            Construct.MakeThickPolylineLoop(new[] { new Vector2(0, 0), new Vector2(10, 0), new Vector2(10, 10) }, 2, out loop);
            List<Vector3> points = SweepTests.Points(loop);
            Assert.Equal(6, points.Count);
            Assert.Equal(2 * 20, SignedArea(loop), 9);
            Assert.Contains(new Vector3(11, -1, 0), points);
            Assert.Contains(new Vector3(9, 1, 0), points);
            Assert.Contains(new Vector3(0, -1, 0), points);
        }

        [Fact]
        public void PolygonLoopsDropARepeatedClosingPointAndLineLoopsNeedThreePoints()
        {
            Loop loop;
            // The closing point equals the first, so only three coedges are made. The last one
            // ends on the same Vertex object the first starts from.
            Construct.MakePolygonLoop(new[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(1, 1), new Vector2(0, 0) }, out loop);
            Assert.Equal(3, loop.CoedgeList.Count);
            Assert.Same(loop.CoedgeList[2].EndVertex, loop.CoedgeList[0].StartVertex);

            var points = new List<Vector3> { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(1, 1, 0) };
            // Backwards gives the positions in reverse order.
            Construct.MakeLineLoop(points, Coedge.Direction.Backwards, out loop);
            Assert.Equal(new[] { points[2], points[1], points[0] }, SweepTests.Points(loop));
            // Two points cannot form a loop, so the out parameter comes back null.
            Construct.MakeLineLoop(points.Take(2).ToList(), Coedge.Direction.Forwards, out loop);
            Assert.Null(loop);
        }
    }
}
