/*
 * Tests the boundary-representation model. It covers boxes built as lumps, faceted solids
 * converted with and without hole filling, and when two faces share an edge. It also covers how
 * coedges attach to edges, cloning and transforming, moving lumps between solids, and plane, ray
 * and curve queries. AssertOnPlanes is the shared check that every face lies on a plane with a
 * unit normal and that its vertices satisfy n · p + d = 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using Xunit;

namespace TALLENEX.Tests.Geometry
{
    public class SolidModelTests
    {
        private static readonly Box UnitBox = new Box(new Vector3(0, 0, 0), new Vector3(1, 1, 1));

        /// <summary>
        /// Bit 0 of a corner's index gives x, bit 1 gives y and bit 2 gives z, so 5 = 101b is
        /// (1,0,1). The quads are listed anticlockwise seen from outside, with the bottom {0,2,3,1}
        /// last. Cube(5) is therefore the cube without its bottom.
        /// </summary>
        private static FacetedSolid Cube(int sides)
        {
            var corners = Enumerable.Range(0, 8).Select(i => new Vector3(i & 1, (i >> 1) & 1, (i >> 2) & 1)).ToList();
            var quads = new List<List<int>>
            {
                new List<int> { 4, 5, 7, 6 }, new List<int> { 0, 1, 5, 4 }, new List<int> { 2, 6, 7, 3 },
                new List<int> { 0, 4, 6, 2 }, new List<int> { 1, 3, 7, 5 }, new List<int> { 0, 2, 3, 1 }
            };
            return new FacetedSolid(corners, quads.Take(sides).ToList());
        }

        private static void AssertOnPlanes(BrepSolid solid)
        {
            foreach (Face face in solid.FaceList)
            {
                var plane = (Plane)face.Surface;
                Assert.Equal(1.0, plane.Normal.Length(), 9);
                Assert.All(face.VertexList, vertex => Assert.Equal(0.0, plane.Normal % vertex.Position + plane.Distance, 9));
            }
        }

        [Fact]
        public void CreateFromBoxIsAClosedCuboidWithOutwardPlanes()
        {
            // Six faces, 12 edges and 8 vertices satisfy V − E + F = 2, as a closed cuboid must.
            var solid = new BrepSolid(Lump.CreateFromBox(new Box(new Vector3(-1, 0, 2), new Vector3(3, 1, 4))));
            Assert.Equal(6, solid.FaceList.Count());
            Assert.Equal(12, solid.EdgeList.Count());
            Assert.Equal(8, solid.VertexList.Count());
            Assert.True(solid.IsClosed);
            AssertOnPlanes(solid);
            var centre = new Vector3(1, 0.5, 3);
            // The centre (1, 0.5, 3) lies on the negative side of every face's plane, so every
            // normal points outward.
            Assert.All(solid.FaceList, face => Assert.True(((Plane)face.Surface).Normal % centre + ((Plane)face.Surface).Distance < 0));
        }

        [Fact]
        public void FacetedCubeConvertsClosedAndMissingQuadIsOpenOrFilled()
        {
            BrepSolid whole = Cube(6).ConvertToBrepSolid(FacetedSolid.StitchAction.Default);
            Assert.Equal(6, whole.FaceList.Count());
            Assert.Equal(12, whole.EdgeList.Count());
            Assert.True(whole.IsClosed);

            // Default stitching leaves the missing bottom as a hole, so the solid is open.
            BrepSolid open = Cube(5).ConvertToBrepSolid(FacetedSolid.StitchAction.Default);
            Assert.Equal(5, open.FaceList.Count());
            Assert.False(open.IsClosed);

            // Hole filling adds the sixth face, so it keeps the edge count at 12.
            BrepSolid filled = Cube(5).ConvertToBrepSolid(FacetedSolid.StitchAction.FillHolesWithPolygon);
            Assert.Equal(6, filled.FaceList.Count());
            Assert.Equal(12, filled.EdgeList.Count());
            Assert.True(filled.IsClosed);
            AssertOnPlanes(filled);
            // The filling face closes the missing bottom and faces out of the cube.
            GeometryMathsTests.AssertNear(-Vector3.ZAxis, ((Plane)filled.FaceList.Last().Surface).Normal);
        }

        [Fact]
        public void FaceRunningAnEdgeTheSameWayAsAnotherGetsItsOwnEdge()
        {
            // Edge 0–1 is run 0→1 by the first triangle and 1→0 by the second. It is shared with
            // both coedges, giving 3 + 3 − 1 = 5 edges.
            var corners = new List<Vector3> { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(0, 1, 0), new Vector3(0, -1, 0) };
            BrepSolid consistent = new FacetedSolid(corners, new List<List<int>> { new List<int> { 0, 1, 2 }, new List<int> { 1, 0, 3 } })
                .ConvertToBrepSolid(FacetedSolid.StitchAction.Default);
            Assert.Equal(5, consistent.EdgeList.Count());
            Assert.Equal(1, consistent.EdgeList.Count(edge => edge.ForwardCoedge != null && edge.ReversedCoedge != null));

            // Both triangles run 0→1, so that edge cannot be shared. Each face keeps its own three
            // edges, all used forward.
            BrepSolid flipped = new FacetedSolid(corners, new List<List<int>> { new List<int> { 0, 1, 2 }, new List<int> { 0, 1, 3 } })
                .ConvertToBrepSolid(FacetedSolid.StitchAction.Default);
            Assert.Equal(6, flipped.EdgeList.Count());
            Assert.All(flipped.FaceList, face => Assert.All(face.LoopList[0].CoedgeList, coedge => Assert.Equal(Coedge.Direction.Forward, coedge.Orientation)));
        }

        [Fact]
        public void CoedgeRegistersOnItsEdgeAndRunsItsWay()
        {
            var start = new Vertex(Vector3.Zero);
            var end = new Vertex(Vector3.XAxis);
            var edge = new Edge(start, end);
            // A Negative coedge fills the edge's reversed slot and reads the edge's ends swapped.
            Coedge reversed = new Coedge(null, edge, Coedge.Direction.Negative);
            Assert.Same(reversed, edge.ReversedCoedge);
            Assert.Null(edge.ForwardCoedge);
            Assert.Same(end, reversed.StartVertex);
            Assert.Same(start, reversed.EndVertex);

            var loop = new Loop(new Coedge[0]);
            // PlusX registers as the edge's forward coedge.
            Coedge forward = loop.AddCoedge(edge, Coedge.Direction.PlusX);
            Assert.Same(forward, edge.ForwardCoedge);
            Assert.Same(loop, forward.Loop);
            Assert.Same(start, forward.StartVertex);
            // Re-pointing the edge moves the coedge's ends with it.
            edge.StartVertex = new Vertex(Vector3.YAxis);
            Assert.Same(edge.StartVertex, forward.StartVertex);
        }

        [Fact]
        public void CloneThenTransformLeavesTheOriginalUnchanged()
        {
            var original = new BrepSolid(Lump.CreateFromBox(UnitBox));
            BrepSolid clone = original.Clone();
            Assert.Equal(8, clone.VertexList.Count());
            Assert.Equal(12, clone.EdgeList.Count());
            Assert.True(clone.IsClosed);

            // Vertices shared by several faces must move only once. If a vertex were moved once
            // per face using it, X would end at 20 or more.
            clone.Transform(Matrix4.TranslationMatrix(new Vector3(10, 0, 0)));
            // Each shared vertex moves once.
            Assert.All(clone.VertexList, vertex => Assert.True(vertex.Position.X == 10 || vertex.Position.X == 11));
            Assert.All(original.VertexList, vertex => Assert.True(vertex.Position.X == 0 || vertex.Position.X == 1));
            AssertOnPlanes(clone);
            AssertOnPlanes(original);
            // The clone owns none of the original's vertices, so transforming it left the original
            // at x 0..1.
            Assert.Empty(original.VertexList.Intersect(clone.VertexList));

            Face face = original.FaceList.First();
            // A cloned face's plane is its own, so moving the copy leaves the original face's
            // distance unchanged.
            Face faceCopy = face.Clone();
            faceCopy.Transform(Matrix4.TranslationMatrix(Vector3.ZAxis));
            Assert.NotEqual(((Plane)face.Surface).Distance, ((Plane)faceCopy.Surface).Distance);
            Assert.Equal(4, faceCopy.VertexList.Count());
        }

        [Fact]
        public void MoveLumpsEmptiesItsArgument()
        {
            var solid = new BrepSolid(Lump.CreateFromBox(UnitBox));
            var other = new BrepSolid(Lump.CreateFromBox(new Box(new Vector3(5, 5, 5), new Vector3(6, 6, 6))));
            // Two boxes give 8 + 8 = 16 vertices. Emptying the other solid leaves it with no
            // lumps, and it counts as not closed.
            solid.MoveLumps(other);
            Assert.Equal(2, solid.LumpList.Count);
            Assert.Equal(16, solid.VertexList.Count());
            Assert.Empty(other.LumpList);
            Assert.False(other.IsClosed);
        }

        [Fact]
        public void AddFaceBuildsOneImplicitLump()
        {
            // Faces added one by one to an empty solid go into a single lump, and the six box
            // faces close it.
            var solid = new BrepSolid();
            foreach (Face face in new BrepSolid(Lump.CreateFromBox(UnitBox)).FaceList)
            {
                solid.AddFace(face);
            }
            Assert.Single(solid.LumpList);
            Assert.True(solid.IsClosed);
        }

        [Fact]
        public void PlaneTransformedByAMatrixKeepsItsEquationForMovedPoints()
        {
            var points = new[] { new Vector3(1, 0, 0), new Vector3(0, 2, 0), new Vector3(0, 0, 3) };
            // The plane through (1,0,0), (0,2,0) and (0,0,3) is changed in place by transforming a
            // face built on it. The matrix scales unevenly by (2, 0.5, 3), yet the normal must
            // stay unit length and the moved points must still satisfy the plane equation.
            var plane = new Plane(points[0], Functions.CalculateNormal(points));
            Matrix4 matrix = Matrix4.ComposeMatrix(Matrix3.AxisAngleRotation(new Vector3(1, 1, 0), 0.7), new Vector3(2, 0.5, 3), new Vector3(4, -5, 6));
            new Face(plane).Transform(matrix);
            Assert.Equal(1.0, plane.Normal.Length(), 9);
            Assert.All(points, point => Assert.Equal(0.0, plane.Normal % (matrix * point) + plane.Distance, 9));

            var coordinateSystem = new CoordinateSystem(Vector3.YAxis, Vector3.ZAxis, Vector3.XAxis, new Vector3(1, 2, 3));
            var box = new BrepSolid(Lump.CreateFromBox(UnitBox));
            box.TransformLocalToGlobal(coordinateSystem);
            box.TransformGlobalToLocal(coordinateSystem);
            // Going to global and back should return every vertex to the unit box's whole-number
            // coordinates, within 1e-9.
            Assert.All(box.VertexList, vertex => GeometryMathsTests.AssertNear(new Vector3(Math.Round(vertex.Position.X), Math.Round(vertex.Position.Y), Math.Round(vertex.Position.Z)), vertex.Position));
            AssertOnPlanes(box);
        }

        [Fact]
        public void RayMeetsAPlaneAtASignedDistanceUnlessParallel()
        {
            var plane = new Plane(new Vector3(0, 0, 5), Vector3.ZAxis);
            Vector3 point;
            double distance;
            // Along the direction (0,0,2), the plane z = 5 lies behind the start point at z = 9.
            // The distance is therefore the signed multiple of the direction, (5 − 9) / 2 = −2.
            Assert.True(plane.GetIntersection(new Ray(new Vector3(1, 1, 9), new Vector3(0, 0, 2)), out point, out distance));
            Assert.Equal(-2.0, distance, 9);
            GeometryMathsTests.AssertNear(new Vector3(1, 1, 5), point);
            // A ray parallel to the plane has no intersection.
            Assert.False(plane.GetIntersection(new Ray(Vector3.Zero, Vector3.XAxis), out point, out distance));

            // Reversing flips both normal and distance, from +Z and −5 to −Z and +5, so points
            // with z = 5 stay on it.
            plane.Reverse();
            Assert.Equal(0.0, plane.Normal % new Vector3(3, 4, 5) + plane.Distance, 9);
        }

        [Fact]
        public void CurvesMeasureAndOrderPoints()
        {
            var line = new Line(new Vector3(0, 0, 1), new Vector3(0, 0, 4));
            // The answer 3 is the distance to the infinite line through the two points. The
            // distance to the segment's end (0,0,4) would be √18.
            Assert.Equal(3.0, Distance.PointToCurve(new Vector3(3, 0, 7), line), 9);
            // A point projecting below the start point gets the smaller parameter.
            Assert.True(line.NearParameter(new Vector3(5, 5, -2)) < line.NearParameter(new Vector3(0, 0, 3)));

            // A circle about +Z starts on +Y and runs towards -X.
            var arc = new Arc(Vector3.Zero, Vector3.ZAxis, 2);
            // Parameter 0 is at the +Y side; a point far out along +Y still projects there.
            Assert.Equal(0.0, arc.NearParameter(new Vector3(0, 5, 0)), 9);
            GeometryMathsTests.AssertNear(-Vector3.XAxis, arc.EvaluateTangent(0));
            // The point (3,0,0) is 3 from the centre and the radius is 2, so it is 1 from the
            // circle.
            Assert.Equal(1.0, Distance.PointToCurve(new Vector3(3, 0, 0), arc), 9);
        }

        [Fact]
        public void FacetedSolidAddShiftsIndicesAndBoundsMovedPoints()
        {
            // The faces are null, and one edge section joins points 0 and 1.
            var solid = new FacetedSolid(new List<Vector3> { Vector3.Zero, Vector3.XAxis }, null, new List<List<int>> { new List<int> { 0, 1 } });
            // Add appends three points and a face that uses indices local to them. Those indices
            // are shifted by the two points already present, so 0, 1, 2 become 2, 3, 4. With null
            // sections the section count stays at one.
            solid.Add(new List<Vector3> { Vector3.YAxis, Vector3.ZAxis, Vector3.One }, new List<List<int>> { new List<int> { 0, 1, 2 } }, null);
            Assert.Equal(new[] { 2, 3, 4 }, solid.Faces.Single());
            Assert.Single(solid.EdgeSections);
            Assert.False(new FacetedSolid(new List<Vector3>(), null).GetBoundingBox(Matrix4.Identity).IsDefined);

            // Scaling by 2 puts the points between (0,0,0) and (2,2,2). The bounding matrix then
            // shifts them down by 1, giving z from −1 to 1.
            solid.Transform(Matrix4.ScaleMatrix(2));
            Box box = solid.GetBoundingBox(Matrix4.TranslationMatrix(new Vector3(0, 0, -1)));
            Assert.Equal(new Vector3(0, 0, -1), box.MinPoint);
            Assert.Equal(new Vector3(2, 2, 1), box.MaxPoint);
        }
    }
}
