/*
 * Tests the 2D boolean operations Subtract and Intersect on closed Loop2 outlines by checking the
 * result code, the number of loops returned and each loop's extent and signed area. Both
 * operations write their loops through a ref array. An Empty result still comes with an empty
 * array, not null. The helpers build anticlockwise rectangles, measure area with the shoelace
 * formula and check that a loop is an axis-aligned rectangle.
 */
using System.Linq;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.Boolean2D;
using Xunit;

namespace TALLENEX.Tests.Geometry
{
    public class Boolean2DTests
    {
        /// <summary>
        /// Lists the corners anticlockwise when min &lt; max, so the loop has a positive signed
        /// area.
        /// </summary>
        private static Loop2 Rectangle(double minX, double minY, double maxX, double maxY)
        {
            return Loop2.From2DPositions(true, new[] { new Vector2(minX, minY), new Vector2(maxX, minY), new Vector2(maxX, maxY), new Vector2(minX, maxY) });
        }

        /// <summary>
        /// Shoelace formula: positive for anticlockwise loops, negative for clockwise ones. The
        /// modulo joins the last vertex back to the first. For the rectangle (0,0)-(10,2) the terms
        /// are 0, 20, 20 and 0, giving 40 / 2 = 20.
        /// </summary>
        private static double SignedArea(Loop2 loop)
        {
            Vector2[] points = loop.Vertices.Select(vertex => vertex.Position).ToArray();
            double twiceArea = 0.0;
            for (int i = 0; i < points.Length; i++)
            {
                Vector2 next = points[(i + 1) % points.Length];
                twiceArea += points[i].X * next.Y - next.X * points[i].Y;
            }
            return twiceArea / 2.0;
        }

        /// <summary>
        /// Four vertices whose positive signed area equals the bounding box's area can only be that
        /// box traced anticlockwise. This holds the result's orientation as well as its extent, to
        /// nine decimal places.
        /// </summary>
        private static void AssertBounds(Loop2 loop, double minX, double minY, double maxX, double maxY)
        {
            Vector2[] points = loop.Vertices.Select(vertex => vertex.Position).ToArray();
            Assert.Equal(4, points.Length);
            Assert.Equal(minX, points.Min(point => point.X), 9);
            Assert.Equal(minY, points.Min(point => point.Y), 9);
            Assert.Equal(maxX, points.Max(point => point.X), 9);
            Assert.Equal(maxY, points.Max(point => point.Y), 9);
            Assert.Equal((maxX - minX) * (maxY - minY), SignedArea(loop), 9);
        }

        [Fact]
        public void SegmentedPlateCutsABandThenKeepsTheOverlap()
        {
            // As MbsXmlImport trims a profile: the profile runs clockwise, the band overhangs it at both sides.
            Loop2 profile = Loop2.From2DPositions(true, new[] { new Vector2(0, 0), new Vector2(0, 6), new Vector2(10, 6), new Vector2(10, 0), new Vector2(0, 0) });
            Loop2[] remaining = null;
            // The band y = 2..3 reaches 0.0001 past x = 0 and x = 10, so it cuts the profile clean
            // through and leaves a piece below and a piece above. Both come back anticlockwise,
            // although the profile was clockwise.
            Assert.Equal(Boolean2.Result.Ok, Boolean2.Subtract(profile, Rectangle(-0.0001, 2, 10.0001, 3), ref remaining));
            Assert.Equal(2, remaining.Length);
            // Single throws unless exactly one loop lies wholly on that side; the 1e-9 allowance
            // absorbs rounding at the cut line.
            Loop2 below = remaining.Single(loop => loop.Vertices.All(vertex => vertex.Position.Y <= 2 + 1e-9));
            Loop2 above = remaining.Single(loop => loop.Vertices.All(vertex => vertex.Position.Y >= 3 - 1e-9));
            AssertBounds(below, 0, 0, 10, 2);
            AssertBounds(above, 0, 3, 10, 6);

            // The kept rectangle shares the profile's sides.
            Loop2[] overlap = null;
            // (0..10, 0..2) meets (0..10, 1..5) in (0..10, 1..2); the operands share their edges
            // at x = 0 and x = 10.
            Assert.Equal(Boolean2.Result.Ok, Boolean2.Intersect(below, Rectangle(0, 1, 10, 5), ref overlap));
            AssertBounds(overlap.Single(), 0, 1, 10, 2);
            Assert.Equal(Boolean2.Result.Ok, Boolean2.Intersect(above, Rectangle(0, 1, 10, 5), ref overlap));
            AssertBounds(overlap.Single(), 0, 3, 10, 5);
            // A rectangle at x = 20..30 misses the loop entirely.
            Assert.Equal(Boolean2.Result.Empty, Boolean2.Intersect(above, Rectangle(20, 1, 30, 5), ref overlap));
            Assert.Empty(overlap);
        }

        /// <summary>
        /// The U is 10 by 10 with a notch 4 wide (x 3..7) and 7 deep (y 3..10), so its area is 100
        /// − 28 = 72.
        /// </summary>
        [Fact]
        public void ConcaveOperandsAndEnclosedCuttersGiveSeparateLoopsAndHoles()
        {
            // A U shape: a band across both arms keeps two separate pieces.
            Loop2 shape = Loop2.From2DPositions(true, new[] { new Vector2(0, 0), new Vector2(10, 0), new Vector2(10, 10), new Vector2(7, 10), new Vector2(7, 3), new Vector2(3, 3), new Vector2(3, 10), new Vector2(0, 10) });
            Loop2[] result = null;
            // The band y = 5..6 lies above the U's base, so it crosses only the two arms and gives
            // two separate 3-by-1 pieces.
            Assert.Equal(Boolean2.Result.Ok, Boolean2.Intersect(shape, Rectangle(-1, 5, 11, 6), ref result));
            Assert.Equal(2, result.Length);
            AssertBounds(result.Single(loop => loop.Vertices.All(vertex => vertex.Position.X <= 3)), 0, 5, 3, 6);
            AssertBounds(result.Single(loop => loop.Vertices.All(vertex => vertex.Position.X >= 7)), 7, 5, 10, 6);

            // A cutter inside the shape leaves the outline and a clockwise hole.
            Assert.Equal(Boolean2.Result.Ok, Boolean2.Subtract(shape, Rectangle(4, 1, 6, 2), ref result));
            Assert.Equal(2, result.Length);
            // The outline keeps its area of 72, and the hole's clockwise 2-by-1 loop counts as −2.
            Assert.Equal(100 - 7 * 4, result.Max(SignedArea), 9);
            Assert.Equal(-2, result.Min(SignedArea), 9);

            // Cutting everything away leaves nothing.
            Assert.Equal(Boolean2.Result.Empty, Boolean2.Subtract(shape, Rectangle(-1, -1, 11, 11), ref result));
            Assert.Empty(result);
        }
    }
}
