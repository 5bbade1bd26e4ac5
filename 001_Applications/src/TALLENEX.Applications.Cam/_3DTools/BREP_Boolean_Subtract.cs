using System;
using System.Collections.Generic;
using System.Linq;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.Boolean2D;
using TALLENEX.Shared.Geometry.SolidModel;

namespace TALLENEX.Applications.Cam._3DTools
{
    /// <summary>
    /// Subtracts solids from a prism such as a plate: two parallel planar caps joined by planar sides square to them. Tools
    /// that are prisms along the same axis and run right through it (cut-outs) take their outlines out of the caps' outline,
    /// which is then swept again.
    /// </summary>
    public static class BREP_Boolean_Subtract
    {
        private const double Tolerance = 1e-6;

        /// <summary>
        /// Subtracts tools from a solid.
        /// </summary>
        /// <param name="solid">the solid cut; only read</param>
        /// <param name="tools">the solids taken away; a tool with no cap square to the solid's axis, or that stops inside
        /// the solid, is left out</param>
        /// <returns>the rest of the solid; the solid itself when it is not such a prism or no tool runs through it; null when
        /// nothing is left</returns>
        public static BrepSolid PerformBREPSubtraction(BrepSolid solid, List<BrepSolid> tools)
        {
            List<Face> faces = solid.FaceList.ToList();
            if (faces.Any(face => !(face.Surface is Plane)))
            {
                return solid;
            }

            // A box is a prism along each of its three axes: take the axis most tools run through the solid along.
            Face bottom = null;
            double height = 0.0;
            CoordinateSystem local = null;
            List<Loop2> cutters = new List<Loop2>();
            foreach (Face top in faces)
            {
                Vector3 axis = Normal(top);
                Face other = faces.FirstOrDefault(face => Normal(face) % axis < Tolerance - 1.0);
                if (other == null || faces.Any(face => face != top && face != other && Math.Abs(Normal(face) % axis) > Tolerance))
                {
                    continue;
                }

                Vector3 across = (axis * (Math.Abs(axis.X) < 0.9 ? Vector3.XAxis : Vector3.YAxis)).GetNormalizedCopy();
                CoordinateSystem system = new CoordinateSystem(across, axis * across, axis, Start(other.LoopList[0]));
                double depth = (Start(top.LoopList[0]) - system.Origin) % axis;
                List<Loop2> outlines = new List<Loop2>();
                foreach (BrepSolid tool in tools)
                {
                    List<double> levels = tool.VertexList.Select(vertex => (vertex.Position - system.Origin) % axis).ToList();
                    Face cap = tool.FaceList.FirstOrDefault(face => face.Surface is Plane && Math.Abs(Normal(face) % axis) > 1.0 - Tolerance);
                    if (cap != null && levels.Min() <= Tolerance && levels.Max() >= depth - Tolerance)
                    {
                        outlines.Add(Flat(cap.LoopList[0], system));
                    }
                }

                if (outlines.Count > cutters.Count)
                {
                    bottom = other;
                    height = depth;
                    local = system;
                    cutters = outlines;
                }
            }

            return bottom == null ? solid : Subtract(bottom, height, local, cutters);
        }

        private static BrepSolid Subtract(Face bottom, double height, CoordinateSystem local, List<Loop2> cutters)
        {
            // The cap's own inner loops are cut again, with the tools' outlines; those that overlap are joined into one first.
            cutters.AddRange(bottom.LoopList.Skip(1).Select(loop => Flat(loop, local)));
            List<Loop2> joined = new List<Loop2>();
            foreach (Loop2 cutter in cutters)
            {
                Loop2 outline = cutter;
                Loop2[] shared = null;
                foreach (Loop2 other in joined.Where(other => Boolean2.Intersect(other, cutter, ref shared) == Boolean2.Result.Ok).ToList())
                {
                    Loop2[] union = null;
                    Boolean2.Union(other, outline, ref union);
                    outline = union.First(loop => !Points(loop).IsClockwise());
                    joined.Remove(other);
                }
                joined.Add(outline);
            }
            cutters = joined;
            List<Loop2> outers = new List<Loop2> { Flat(bottom.LoopList[0], local) };
            List<Loop2> holes = new List<Loop2>();
            foreach (Loop2 cutter in cutters)
            {
                List<Loop2> rest = new List<Loop2>();
                foreach (Loop2 outer in outers)
                {
                    Loop2[] result = null;
                    Boolean2.Subtract(outer, cutter, ref result);
                    rest.AddRange(result.Where(loop => !Points(loop).IsClockwise()));
                    holes.AddRange(result.Where(loop => Points(loop).IsClockwise()));
                }
                outers = rest;
            }

            BrepSolid rested = null;
            foreach (Loop2 outer in outers)
            {
                List<Loop> loops = new List<Loop>();
                Loop2[] shared = null;
                foreach (Loop2 loop2 in new[] { outer }.Concat(holes.Where(hole => Boolean2.Intersect(hole, outer, ref shared) == Boolean2.Result.Ok)))
                {
                    Loop loop;
                    Construct.MakePolygonLoop(Points(loop2), out loop);
                    loops.Add(loop);
                }

                BrepSolid piece;
                Sweep.SweepFace(new Face(new Plane(Vector3.ZAxis, 0.0), loops.ToArray()), Vector3.ZAxis * height, out piece);
                piece.TransformLocalToGlobal(local);
                rested = rested ?? new BrepSolid();
                rested.MoveLumps(piece);
            }

            return rested;
        }

        private static Vector3 Normal(Face face)
        {
            return ((Plane)face.Surface).Normal;
        }

        private static Loop2 Flat(Loop loop, CoordinateSystem local)
        {
            return Loop2.From2DPositions(true, loop.CoedgeList.Select(coedge => coedge.StartVertex.Position - local.Origin)
                .Select(point => new Vector2(point % local.AxisX, point % local.AxisY)).ToArray());
        }

        private static Vector3 Start(Loop loop)
        {
            return loop.CoedgeList[0].StartVertex.Position;
        }

        private static Vector2[] Points(Loop2 loop)
        {
            return loop.Vertices.Select(vertex => vertex.Position).ToArray();
        }
    }
}
