using System;
using System.Collections.Generic;
using TALLENEX.Applications.Cam.Geometry;

namespace AC.DSTV
{
    /// <summary>
    /// Tidies the loops of DSTV contours before their shape is judged.
    /// </summary>
    public static class DstvPlateOrientation
    {
        private const double Tolerance = 0.01;

        /// <summary>
        /// Joins each run of arcs that go on round one circle in one sense into one arc, so a circle written as two halves
        /// becomes one whole-circle edge, and a slot written with split end arcs has one arc at each end.
        /// </summary>
        /// <param name="loop">the loop, changed in place</param>
        public static void RemoveRedundantArcs(Loop2D loop)
        {
            List<Edge2D> edges = loop.Edges;
            bool joined = true;
            while (joined && edges.Count > 1)
            {
                joined = false;
                for (int i = 0; i < edges.Count; i++)
                {
                    int next = (i + 1) % edges.Count;
                    ArcEdge2D first = edges[i] as ArcEdge2D;
                    ArcEdge2D second = edges[next] as ArcEdge2D;
                    if (first != null && second != null && first.Clockwise == second.Clockwise &&
                        Math.Abs(first.Radius - second.Radius) < Tolerance && (first.Centre - second.Centre).Length() < Tolerance &&
                        (first.End - second.Start).Length() < Tolerance)
                    {
                        // The joined arc takes the place of the earlier edge in the loop's order, the first one across the loop's start.
                        edges[Math.Min(i, next)] = new ArcEdge2D(first.Start, second.End, first.Centre, first.Radius, first.Clockwise);
                        edges.RemoveAt(Math.Max(i, next));
                        joined = true;
                        break;
                    }
                }
            }
        }
    }
}
