using System;
using System.Collections.Generic;
using System.Linq;

namespace TALLENEX.Shared.Geometry.SolidModel
{
    /// <summary>
    /// Builds planar profile faces and loops of straight edges. Profiles lie in the local XY plane with normal +Z,
    /// centred on the origin; outer loops run anticlockwise and inner loops clockwise. Circles and fillets are
    /// approximated by straight segments of at most <see cref="SegmentAngle"/>.
    /// </summary>
    public static class Construct
    {
        /// <summary>
        /// The largest angle, in radians, that one straight segment of a circle, fillet or revolve spans.
        /// </summary>
        public const double SegmentAngle = Math.PI / 12.0;

        /// <summary>
        /// Makes a circle of the given radius centred on the origin.
        /// </summary>
        public static void MakeCircleFace(double radius, out Face face)
        {
            face = MakeFace(Circle(radius, false));
        }

        /// <summary>
        /// Makes a circle of the given radius centred on a point, in the plane with the given normal.
        /// </summary>
        public static void MakeCircleFace(double radius, Vector3 centre, Vector3 normal, out Face face)
        {
            Quaternion rotation = Vector3.ZAxis.GetRotationTo(normal);
            List<Vector3> points = Circle(radius, false).Select(point => centre + rotation * new Vector3(point, 0.0)).ToList();
            face = new Face(new Plane(centre, normal.GetNormalizedCopy()), new Loop[] { MakeLoop(points) });
        }

        /// <summary>
        /// Makes a ring: a circle of the given radius with a hole of radius <paramref name="radius"/> less <paramref name="thickness"/>.
        /// </summary>
        public static void MakeCircleHollowFace(double radius, double thickness, out Face face)
        {
            face = MakeFace(Circle(radius, false), Circle(radius - thickness, true));
        }

        /// <summary>
        /// Makes an x by y rectangle centred on the origin.
        /// </summary>
        public static void MakeRectangleFace(double x, double y, out Face face)
        {
            MakeRectangleFace(Vector3.Zero, x, y, out face);
        }

        /// <summary>
        /// Makes an x by y rectangle centred on a point of the XY plane.
        /// </summary>
        public static void MakeRectangleFace(Vector3 centre, double x, double y, out Face face)
        {
            face = MakeFace(Offset(Rectangle(x, y, 0.0, false), centre));
        }

        /// <summary>
        /// Makes a hollow rectangle centred on the origin: an x by y outline with outer corner radius
        /// <paramref name="outerFillet"/>, walls of thickness t and inner corner radius <paramref name="innerFillet"/>.
        /// </summary>
        public static void MakeRectangleHollowFace(double x, double y, double t, double innerFillet, double outerFillet, out Face face)
        {
            face = MakeFace(Rectangle(x, y, outerFillet, false), Rectangle(x - 2.0 * t, y - 2.0 * t, innerFillet, true));
        }

        /// <summary>
        /// Makes a hollow rectangle with square corners centred on a point of the XY plane: an x by y outline with walls of thickness t.
        /// </summary>
        public static void MakeRectangleHollowFace(Vector3 centre, double x, double y, double t, out Face face)
        {
            face = MakeFace(Offset(Rectangle(x, y, 0.0, false), centre), Offset(Rectangle(x - 2.0 * t, y - 2.0 * t, 0.0, true), centre));
        }

        /// <summary>
        /// Makes an I section: depth along Y, width along X, flange thickness <paramref name="tf"/> and web thickness <paramref name="tw"/>,
        /// root radius <paramref name="fillet"/>, radius of the flange tips' inner edges, and the slope (tan) of the flanges' inner faces,
        /// whose thickness is <paramref name="tf"/> halfway along each outstand.
        /// </summary>
        public static void MakeIShapeFace(double depth, double width, double tf, double tw, double fillet, double flangeEdgeRadius, double flangeSlope, out Face face)
        {
            double h = depth / 2.0;
            double w = width / 2.0;
            double t = tw / 2.0;
            double slopeRise = flangeSlope * (width - tw) / 4.0;
            double tipY = h - tf + slopeRise;
            double rootY = h - tf - slopeRise;
            face = MakeFace(Round(
                new[] { -w, -h, w, -h, w, -tipY, t, -rootY, t, rootY, w, tipY, w, h, -w, h, -w, tipY, -t, rootY, -t, -rootY, -w, -tipY },
                new[] { 0.0, 0.0, flangeEdgeRadius, fillet, fillet, flangeEdgeRadius, 0.0, 0.0, flangeEdgeRadius, fillet, fillet, flangeEdgeRadius }));
        }

        /// <summary>
        /// Makes a T section centred on its bounding box, flange at +Y: root radius <paramref name="fillet"/>, radii of the flange tips'
        /// lower edges and of the web toe's edges, and the slopes (tan) of the web faces (thickness <paramref name="tw"/> at mid-height)
        /// and of the flange's lower faces (thickness <paramref name="tf"/> halfway along each outstand).
        /// </summary>
        public static void MakeTShapeFace(double depth, double flangeWidth, double tw, double tf, double fillet, double flangeEdgeRadius, double webEdgeRadius, double webSlope, double flangeSlope, out Face face)
        {
            double h = depth / 2.0;
            double w = flangeWidth / 2.0;
            double slopeRise = flangeSlope * (flangeWidth - tw) / 4.0;
            double tipY = h - tf + slopeRise;
            double rootY = h - tf - slopeRise;
            double webSpread = webSlope * (rootY + h) / 2.0;
            double toeX = tw / 2.0 - webSpread;
            double rootX = tw / 2.0 + webSpread;
            face = MakeFace(Round(
                new[] { -toeX, -h, toeX, -h, rootX, rootY, w, tipY, w, h, -w, h, -w, tipY, -rootX, rootY },
                new[] { webEdgeRadius, webEdgeRadius, fillet, flangeEdgeRadius, 0.0, 0.0, flangeEdgeRadius, fillet }));
        }

        /// <summary>
        /// Makes an angle (L) section centred on its bounding box: legs of depth (along +Y) and width (along +X) meeting at the
        /// bottom left, thickness t at the root, root radius <paramref name="fillet"/>, toe radius <paramref name="edgeRadius"/>,
        /// and the slope (tan) of the legs' inner faces.
        /// </summary>
        public static void MakeLShapeFace(double depth, double width, double t, double fillet, double edgeRadius, double legSlope, out Face face)
        {
            double h = depth / 2.0;
            double w = width / 2.0;
            face = MakeFace(Round(
                new[] { -w, -h, w, -h, w, -h + t - legSlope * (width - t), -w + t, -h + t, -w + t - legSlope * (depth - t), h, -w, h },
                new[] { 0.0, 0.0, edgeRadius, fillet, edgeRadius, 0.0 }));
        }

        /// <summary>
        /// Makes a channel (U) section centred on its bounding box, web at -X and flanges towards +X: root radius <paramref name="fillet"/>,
        /// flange toe radius <paramref name="edgeRadius"/>, and the slope (tan) of the flanges' inner faces, whose thickness is
        /// <paramref name="tf"/> halfway along each outstand.
        /// </summary>
        public static void MakeUShapeFace(double depth, double flangeWidth, double tw, double tf, double fillet, double edgeRadius, double flangeSlope, out Face face)
        {
            double h = depth / 2.0;
            double w = flangeWidth / 2.0;
            double slopeRise = flangeSlope * (flangeWidth - tw) / 2.0;
            double tipY = h - tf + slopeRise;
            double rootY = h - tf - slopeRise;
            face = MakeFace(Round(
                new[] { -w, -h, w, -h, w, -tipY, -w + tw, -rootY, -w + tw, rootY, w, tipY, w, h, -w, h },
                new[] { 0.0, 0.0, edgeRadius, fillet, fillet, edgeRadius, 0.0, 0.0 }));
        }

        /// <summary>
        /// Makes a cold-formed lipped channel (C) section centred on its bounding box, web at -X, with wall thickness t, lips of
        /// length <paramref name="girth"/> and inner bend radius <paramref name="internalFillet"/> (outer bend radius that plus t;
        /// 0 gives square corners).
        /// </summary>
        public static void MakeCShapeFace(double depth, double width, double t, double girth, double internalFillet, out Face face)
        {
            double h = depth / 2.0;
            double w = width / 2.0;
            double outer = internalFillet > 0.0 ? internalFillet + t : 0.0;
            face = MakeFace(Round(
                new[] { -w, -h, w, -h, w, -h + girth, w - t, -h + girth, w - t, -h + t, -w + t, -h + t, -w + t, h - t, w - t, h - t, w - t, h - girth, w, h - girth, w, h, -w, h },
                new[] { outer, outer, 0.0, 0.0, internalFillet, internalFillet, internalFillet, internalFillet, 0.0, 0.0, outer, outer }));
        }

        /// <summary>
        /// Makes a loop of straight edges through points of the XY plane, in the given order; a last point that repeats the first is dropped.
        /// </summary>
        public static void MakePolygonLoop(Vector2[] points, out Loop loop)
        {
            loop = MakeLoop(points.Select(point => new Vector3(point, 0.0)).ToList());
        }

        /// <summary>
        /// Makes a planar face through points in space, in the given order; its normal follows the points by the right-hand rule.
        /// </summary>
        public static void MakePolygonFace(Vector3[] points, out Face face)
        {
            face = new Face(new Plane(points[0], Functions.CalculateNormal(points)), new Loop[] { MakeLoop(points.ToList()) });
        }

        /// <summary>
        /// Makes the outline of a centre line thickened by t: each side offset by t/2, mitred at the joints and square at the ends.
        /// </summary>
        public static void MakeThickPolylineLoop(Vector2[] centreLine, double thickness, out Loop loop)
        {
            var right = new List<Vector3>();
            var left = new List<Vector3>();
            for (int i = 0; i < centreLine.Length; i++)
            {
                Vector3 before = LeftNormal(centreLine[Math.Max(i - 1, 0)], centreLine[Math.Max(i, 1)]);
                Vector3 after = LeftNormal(centreLine[Math.Min(i, centreLine.Length - 2)], centreLine[Math.Min(i + 1, centreLine.Length - 1)]);
                Vector3 mitre = (before + after).GetNormalizedCopy();
                mitre = mitre * (thickness / 2.0 / (mitre % after));
                Vector3 point = new Vector3(centreLine[i], 0.0);
                right.Add(point - mitre);
                left.Insert(0, point + mitre);
            }
            loop = MakeLoop(right.Concat(left).ToList());
        }

        /// <summary>
        /// Makes a loop of straight edges through points in space, in their order (<c>Forwards</c>) or the reverse order
        /// (<c>Backwards</c>); a last point that repeats the first is dropped. Gives null for fewer than three points.
        /// </summary>
        public static void MakeLineLoop(List<Vector3> points, Coedge.Direction direction, out Loop loop)
        {
            List<Vector3> ordered = direction == Coedge.Direction.Backwards ? Enumerable.Reverse(points).ToList() : points.ToList();
            loop = MakeLoop(ordered);
        }

        /// <summary>
        /// Gets the points of a circle about the origin, anticlockwise from +X or, for a hole, clockwise.
        /// </summary>
        private static List<Vector2> Circle(double radius, bool clockwise)
        {
            int count = (int)Math.Round(2.0 * Math.PI / SegmentAngle);
            double step = (clockwise ? -2.0 : 2.0) * Math.PI / count;
            return Enumerable.Range(0, count).Select(i => new Vector2(radius * Math.Cos(i * step), radius * Math.Sin(i * step))).ToList();
        }

        /// <summary>
        /// Gets the corners of an x by y rectangle about the origin, anticlockwise or, for a hole, clockwise, with rounded corners.
        /// </summary>
        private static List<Vector2> Rectangle(double x, double y, double radius, bool clockwise)
        {
            List<Vector2> points = Round(new[] { -x / 2.0, -y / 2.0, x / 2.0, -y / 2.0, x / 2.0, y / 2.0, -x / 2.0, y / 2.0 }, new[] { radius, radius, radius, radius });
            if (clockwise)
            {
                points.Reverse();
            }
            return points;
        }

        /// <summary>
        /// Turns a polygon, given as x, y pairs, into points with each corner rounded by its radius (0 keeps it sharp).
        /// </summary>
        private static List<Vector2> Round(double[] coordinates, double[] radii)
        {
            var corners = new List<Vector2>();
            for (int i = 0; i < radii.Length; i++)
            {
                corners.Add(new Vector2(coordinates[2 * i], coordinates[2 * i + 1]));
            }
            var points = new List<Vector2>();
            for (int i = 0; i < corners.Count; i++)
            {
                Vector2 corner = corners[i];
                if (radii[i] <= 0.0)
                {
                    points.Add(corner);
                    continue;
                }
                Vector2 toPrevious = corners[(i + corners.Count - 1) % corners.Count] - corner;
                Vector2 toNext = corners[(i + 1) % corners.Count] - corner;
                toPrevious = toPrevious * (1.0 / toPrevious.Length());
                toNext = toNext * (1.0 / toNext.Length());
                double halfAngle = Math.Acos(Math.Max(-1.0, Math.Min(1.0, toPrevious.X * toNext.X + toPrevious.Y * toNext.Y))) / 2.0;
                Vector2 bisector = toPrevious + toNext;
                Vector2 centre = corner + bisector * (radii[i] / Math.Sin(halfAngle) / bisector.Length());
                Vector2 start = corner + toPrevious * (radii[i] / Math.Tan(halfAngle)) - centre;
                Vector2 end = corner + toNext * (radii[i] / Math.Tan(halfAngle)) - centre;
                double sweep = Math.Atan2(start.X * end.Y - start.Y * end.X, start.X * end.X + start.Y * end.Y);
                int count = Math.Max(1, (int)Math.Ceiling(Math.Abs(sweep) / SegmentAngle - 1e-9));
                for (int k = 0; k <= count; k++)
                {
                    double angle = sweep * k / count;
                    points.Add(centre + new Vector2(start.X * Math.Cos(angle) - start.Y * Math.Sin(angle), start.X * Math.Sin(angle) + start.Y * Math.Cos(angle)));
                }
            }
            return points;
        }

        /// <summary>
        /// Moves points of the XY plane by a vector.
        /// </summary>
        private static List<Vector2> Offset(List<Vector2> points, Vector3 offset)
        {
            return points.Select(point => new Vector2(point.X + offset.X, point.Y + offset.Y)).ToList();
        }

        /// <summary>
        /// Gets the unit normal on the left of the line from one point to another.
        /// </summary>
        private static Vector3 LeftNormal(Vector2 from, Vector2 to)
        {
            return new Vector3(from.Y - to.Y, to.X - from.X, 0.0).GetNormalizedCopy();
        }

        /// <summary>
        /// Makes a face of the XY plane, normal +Z, from an outer polygon and its holes.
        /// </summary>
        private static Face MakeFace(params List<Vector2>[] polygons)
        {
            Loop[] loops = polygons.Select(polygon => MakeLoop(polygon.Select(point => new Vector3(point, 0.0)).ToList())).ToArray();
            return new Face(new Plane(Vector3.Zero, Vector3.ZAxis), loops);
        }

        /// <summary>
        /// Makes a loop of new vertices and straight edges through the points, dropping a last point that repeats the first;
        /// null for fewer than three points.
        /// </summary>
        private static Loop MakeLoop(List<Vector3> points)
        {
            if (points.Count > 1 && points[0] == points[points.Count - 1])
            {
                points.RemoveAt(points.Count - 1);
            }
            if (points.Count < 3)
            {
                return null;
            }
            List<Vertex> vertices = points.Select(point => new Vertex(point)).ToList();
            var coedges = new Coedge[vertices.Count];
            for (int i = 0; i < vertices.Count; i++)
            {
                coedges[i] = new Coedge(null, new Edge(vertices[i], vertices[(i + 1) % vertices.Count]), Coedge.Direction.Forward);
            }
            return new Loop(coedges);
        }
    }
}
