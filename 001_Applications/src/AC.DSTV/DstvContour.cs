using System.Collections.Generic;
using TALLENEX.Applications.Cam.Geometry;
using TALLENEX.Shared.Geometry;

namespace AC.DSTV
{
    /// <summary>
    /// An outer (AK) or inner (IK) contour of a DSTV part on one face.
    /// </summary>
    public class DstvContour
    {
        /// <summary>
        /// Initializes an empty contour.
        /// </summary>
        /// <param name="face">the face it lies on</param>
        public DstvContour(Face face)
        {
            Face = face;
        }

        /// <summary>
        /// Gets the face it lies on.
        /// </summary>
        public Face Face { get; }

        /// <summary>
        /// Gets the points in order; the last repeats the first when the file closes the contour.
        /// </summary>
        public List<DstvContourPoint> ContourPoints { get; } = new List<DstvContourPoint>();

        /// <summary>
        /// Makes the loop the contour draws: a line or an arc from each point to the next, and back to the first.
        /// </summary>
        public Loop2D CreateDstvLoop()
        {
            Loop2D loop = new Loop2D();
            for (int i = 0; i < ContourPoints.Count; i++)
            {
                DstvContourPoint from = ContourPoints[i];
                DstvContourPoint to = ContourPoints[(i + 1) % ContourPoints.Count];
                Vector2 start = new Vector2(from.X, from.Y);
                Vector2 end = new Vector2(to.X, to.Y);
                if ((end - start).Length() < 1e-6)
                {
                    continue;
                }

                if (from.Radius != 0.0)
                {
                    loop.Edges.Add(new ArcEdge2D(start, end, System.Math.Abs(from.Radius), from.Radius > 0.0));
                }
                else
                {
                    loop.Edges.Add(new LineEdge2D(start, end));
                }
            }

            return loop;
        }
    }
}
