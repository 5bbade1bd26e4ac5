/*
 * Drills holes through a 100 × 50 × 10 box solid with Drill.DrillHole, entering at the top face
 * along −Z and leaving at the bottom face along +Z. After each drill the tests check that the
 * solid is still closed, that the top and bottom faces gain inner loops of the right shape and
 * clockwise winding, and that the bore faces point at the axis. A hole that misses the plate or
 * starts above it leaves the solid untouched.
 */
using System.Collections.Generic;
using System.Linq;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using Xunit;
using Hole = TALLENEX.Shared.Geometry.SolidModel.Drill.Hole;

namespace TALLENEX.Tests.Geometry
{
    public class DrillTests
    {
        private static BrepSolid Plate()
        {
            return new BrepSolid(Lump.CreateFromBox(new Box(new Vector3(0, 0, 0), new Vector3(100, 50, 10))));
        }

        private static Face FaceAlong(BrepSolid solid, Vector3 normal)
        {
            // Normals are compared exactly, which works for the box's axis-aligned faces. Single
            // throws if no face, or more than one, has that normal.
            return solid.FaceList.Single(face => face.Surface is Plane && ((Plane)face.Surface).Normal == normal);
        }

        private static List<Vector3> Positions(Loop loop)
        {
            // Returns the start vertex of each coedge, in the loop's order.
            return loop.CoedgeList.Select(coedge => coedge.StartVertex.Position).ToList();
        }

        /// <summary>
        /// The exit hole sits 10 below the given top point, which is the plate's thickness. With
        /// top at z = 10 the drill leaves at z = 0.
        /// </summary>
        private static bool DrillDown(BrepSolid solid, Hole.HoleShape shape, Vector3 top, double radius, Vector3 slot)
        {
            // As MbsXmlImport drills: in at the top face along -Z, out at the bottom face.
            var entry = new Hole(shape, top, -Vector3.ZAxis, radius);
            entry.SlotVector = slot;
            var exit = new Hole(shape, top - 10 * Vector3.ZAxis, Vector3.ZAxis, radius);
            exit.SlotVector = slot;
            return Drill.DrillHole(solid, entry, exit, false);
        }

        [Fact]
        public void RoundHoleThroughAPlateAddsAnInnerLoopToBothFaces()
        {
            BrepSolid plate = Plate();
            // The faces are listed before drilling so the bore faces can later be found as the new
            // ones.
            List<Face> plateFaces = plate.FaceList.ToList();
            Assert.True(DrillDown(plate, Hole.HoleShape.Round, new Vector3(30, 25, 10), 5, Vector3.Zero));

            Assert.True(plate.IsClosed);
            foreach (Vector3 normal in new[] { Vector3.ZAxis, -Vector3.ZAxis })
            {
                Face face = FaceAlong(plate, normal);
                Assert.Equal(2, face.LoopList.Count);
                // The outer boundary stays at index 0, and the drilled hole is the second loop.
                List<Vector3> hole = Positions(face.LoopList[1]);
                // Only the XY offset from the axis at (30,25) is measured, so every hole vertex
                // must lie at radius 5.
                Assert.All(hole, position => Assert.Equal(5, new Vector3(position.X - 30, position.Y - 25, 0).Length(), 9));
                Assert.All(hole, position => Assert.Equal(normal.Z > 0 ? 10 : 0, position.Z, 9));
                // A hole runs clockwise about its face's normal.
                GeometryMathsTests.AssertNear(-normal, Functions.CalculateNormal(hole));
            }
            // The side faces of the bore face its axis.
            List<Face> bore = plate.FaceList.Except(plateFaces).ToList();
            Assert.NotEmpty(bore);
            // The dot product of a bore face's normal with the vector from its first vertex to the
            // axis point (30,25,5) is positive. This means the face looks into the empty bore, out
            // of the material.
            Assert.All(bore, face => Assert.True(((Plane)face.Surface).Normal % (new Vector3(30, 25, 5) - face.VertexList.First().Position) > 0));
        }

        [Fact]
        public void SlotsAreStretchedAlongTheSlotVector()
        {
            BrepSolid plate = Plate();
            // The slot vector (20,0,0) is centred on (30,25), so the end centres are 20 and 40.
            // With radius 5 the hole spans x 15..45.
            Assert.True(DrillDown(plate, Hole.HoleShape.Round, new Vector3(30, 25, 10), 5, new Vector3(20, 0, 0)));
            // Slot shape with radius 4 and vector (0,30,0) about (80,25) gives x 76..84 and y
            // 10..40.
            Assert.True(DrillDown(plate, Hole.HoleShape.Slot, new Vector3(80, 25, 10), 4, new Vector3(0, 30, 0)));

            Assert.True(plate.IsClosed);
            Face top = FaceAlong(plate, Vector3.ZAxis);
            // The outer loop, then one inner loop per hole in the order drilled.
            Assert.Equal(3, top.LoopList.Count);
            // Two half circles about (20, 25) and (40, 25) joined by straight sides.
            List<Vector3> round = Positions(top.LoopList[1]);
            Assert.Equal(15, round.Min(position => position.X), 9);
            Assert.Equal(45, round.Max(position => position.X), 9);
            // Clamping X into [20, 40] gives the nearest point on the line between the end
            // centres. Every vertex lies 5 from it: on an end semicircle, or on the sides y = 20
            // and y = 30.
            Assert.All(round, position => Assert.Equal(5, new Vector3(position.X - System.Math.Max(20, System.Math.Min(40, position.X)), position.Y - 25, 0).Length(), 9));
            // A rectangle 30 long along Y and 8 wide.
            List<Vector3> slot = Positions(top.LoopList[2]);
            Assert.Equal(4, slot.Count);
            GeometryMathsTests.AssertNear(new Vector3(76, 10, 10), new Vector3(slot.Min(p => p.X), slot.Min(p => p.Y), 10));
            GeometryMathsTests.AssertNear(new Vector3(84, 40, 10), new Vector3(slot.Max(p => p.X), slot.Max(p => p.Y), 10));
            // The slot hole also runs clockwise seen from +Z.
            GeometryMathsTests.AssertNear(Vector3.ZAxis * -1, Functions.CalculateNormal(slot));
        }

        [Fact]
        public void HoleThatMissesThePlateIsNotDrilled()
        {
            BrepSolid plate = Plate();
            // Its centre at x = 130 is past the plate's edge at x = 100.
            Assert.False(DrillDown(plate, Hole.HoleShape.Round, new Vector3(130, 25, 10), 5, Vector3.Zero));
            // Centres off the faces: the drill starts above the plate.
            Assert.False(DrillDown(plate, Hole.HoleShape.Round, new Vector3(30, 25, 15), 5, Vector3.Zero));
            // Neither failed call changed the plate: it still has six faces with one loop each.
            Assert.Equal(6, plate.FaceList.Count());
            Assert.All(plate.FaceList, face => Assert.Single(face.LoopList));
        }
    }
}
