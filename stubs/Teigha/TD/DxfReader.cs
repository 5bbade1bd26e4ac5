// Stands in for ODA Teigha's drawing reader: reads an ASCII DXF drawing (the open text form of a DWG database) into the
// stand-in's objects. Read: the BLOCKS and ENTITIES sections, with LINE, LWPOLYLINE, CIRCLE, ARC, ELLIPSE, SPLINE, TEXT, MTEXT,
// INSERT, DIMENSION (its block), HATCH (polyline, line, arc and elliptic-arc edges) and POLYLINE polyface meshes; other
// entities and sections are skipped. A binary DWG or binary DXF gets NotSupportedException, a malformed file InvalidDataException.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Teigha.Core;

namespace Teigha.TD
{
    /// <summary>
    /// Reads an ASCII DXF file: pairs of lines, a group code and its value.
    /// </summary>
    internal sealed class DxfReader
    {
        /// <summary>
        /// Loads every line pair into a list of groups up front, then walks that list with a shared
        /// cursor, mIndex: Next takes the group 0 that starts an item and Groups takes the groups
        /// after it up to the next group 0, so each reader calls them in that order. Read hands
        /// each section to ReadBlocks or ReadEntities. Blocks named by INSERT or DIMENSION are
        /// created on first use and recorded in mBlockUses, and only after EOF is each one checked
        /// to have been defined in BLOCKS. Line numbers in errors are 1-based: a group's Line is
        /// its code line, and errors about a value add one to reach the value's line.
        /// </summary>
        private readonly string mPath;
        private readonly OdDbDatabase mDatabase = new OdDbDatabase();
        private readonly List<(OdDbBlockTableRecord Block, Group At)> mBlockUses = new List<(OdDbBlockTableRecord Block, Group At)>();
        private List<Group> mGroups;
        private int mIndex;

        internal DxfReader(string path)
        {
            mPath = path;
        }

        /// <summary>
        /// Reads the file into a database.
        /// </summary>
        internal OdDbDatabase Read()
        {
            byte[] start = new byte[22];
            using (FileStream stream = File.OpenRead(mPath))
            {
                stream.Read(start, 0, start.Length);
            }

            string head = Encoding.ASCII.GetString(start);
            if (head.StartsWith("AC10") || head.StartsWith("AutoCAD Binary DXF"))
            {
                throw new NotSupportedException(string.Format("{0} is a binary drawing ({1}); the Teigha stand-in reads only ASCII DXF.",
                                                              Path.GetFileName(mPath), head.StartsWith("AC10") ? "DWG " + head.Substring(0, 6) : "binary DXF"));
            }

            string[] lines = File.ReadAllLines(mPath);
            mGroups = new List<Group>();
            for (int i = 0; i + 1 < lines.Length; i += 2)
            {
                int code;
                if (!int.TryParse(lines[i].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out code))
                {
                    throw Malformed(i + 1, "a group code was expected, not \"" + lines[i].Trim() + "\"");
                }

                mGroups.Add(new Group(code, lines[i + 1].Trim(), i + 1));
            }

            while (true)
            {
                Group group = Next();
                List<Group> groups = Groups();
                if (group.Is("EOF"))
                {
                    break;
                }

                if (!group.Is("SECTION"))
                {
                    throw Malformed(group.Line, "SECTION was expected");
                }

                string section = Text(groups, 2);
                if (section == "BLOCKS")
                {
                    ReadBlocks();
                }
                else if (section == "ENTITIES")
                {
                    ReadEntities(null);
                }
                else
                {
                    while (!Next().Is("ENDSEC"))
                    {
                    }
                }
            }

            var undefined = mBlockUses.FirstOrDefault(x => !x.Block.mDefined);
            if (undefined.Block != null)
            {
                throw Malformed(undefined.At.Line, "block \"" + undefined.Block.mName + "\" is used but BLOCKS does not define it");
            }

            return mDatabase;
        }

        private void ReadBlocks()
        {
            while (true)
            {
                Group group = Next();
                List<Group> groups = Groups();
                if (group.Is("ENDSEC"))
                {
                    return;
                }

                if (!group.Is("BLOCK"))
                {
                    throw Malformed(group.Line, "BLOCK was expected");
                }

                OdDbBlockTableRecord block = mDatabase.Block(Text(groups, 2) ?? throw Malformed(group.Line, "the BLOCK has no name (group 2)"));
                block.mOrigin = Point(groups, 10);
                block.mDefined = true;
                ReadEntities(block);
            }
        }

        /// <summary>
        /// Reads entities up to ENDBLK or ENDSEC into a block, or (for null) into model space or paper space (group 67).
        /// </summary>
        private void ReadEntities(OdDbBlockTableRecord block)
        {
            OdDbPolyFaceMesh mesh = null;
            while (true)
            {
                Group group = Next();
                List<Group> groups = Groups();
                if (group.Code != 0)
                {
                    throw Malformed(group.Line, "an entity (group 0) was expected");
                }

                if (group.Is("ENDBLK") || group.Is("ENDSEC"))
                {
                    return;
                }

                if (group.Is("VERTEX"))
                {
                    int flags = Int(groups, 70, 0);
                    if (mesh != null && (flags & 192) == 192)
                    {
                        mesh.mVertices.Add(new OdDbPolyFaceMeshVertex(Point(groups, 10)));
                    }
                    else if (mesh != null && (flags & 128) == 128)
                    {
                        mesh.mVertices.Add(new OdDbFaceRecord(new[] { 71, 72, 73, 74 }.Select(x => (short)Int(groups, x, 0)).ToArray()));
                    }
                }
                else if (group.Is("SEQEND"))
                {
                    mesh = null;
                }
                else
                {
                    OdDbEntity entity = ReadEntity(group, groups);
                    mesh = entity as OdDbPolyFaceMesh;
                    if (entity != null)
                    {
                        entity.mLayer = Text(groups, 8) ?? "0";
                        OdDbBlockTableRecord owner = block ?? mDatabase.Block(Int(groups, 67, 0) == 1 ? OdDbDatabase.PaperSpaceName : OdDbDatabase.ModelSpaceName);
                        owner.mEntities.Add(entity);
                    }
                }
            }
        }

        private OdDbEntity ReadEntity(Group start, List<Group> groups)
        {
            OdGeMatrix3d plane = OdGeMatrix3d.PlaneToWorld(new OdGeVector3d(Real(groups, 210, 0.0), Real(groups, 220, 0.0), Real(groups, 230, 1.0)));
            switch (start.Value)
            {
                case "LINE":
                    return new OdDbLine(Point(groups, 10), Point(groups, 11));
                case "LWPOLYLINE":
                    double elevation = Real(groups, 38, 0.0);
                    List<OdGePoint3d> vertices = Reals(groups, 10).Zip(Reals(groups, 20), (x, y) => plane.Apply(new OdGePoint3d(x, y, elevation))).ToList();
                    return new OdDbPolyline(vertices, (Int(groups, 70, 0) & 1) != 0);
                case "CIRCLE":
                    return new OdDbCircle(Translated(plane, Point(groups, 10)), Real(groups, 40, 0.0));
                case "ARC":
                    return new OdDbArc(Translated(plane, Point(groups, 10)), Real(groups, 40, 0.0), Radians(Real(groups, 50, 0.0)), Radians(Real(groups, 51, 360.0)));
                case "ELLIPSE":
                    OdGeVector3d normal = new OdGeVector3d(Real(groups, 210, 0.0), Real(groups, 220, 0.0), Real(groups, 230, 1.0)).Normal();
                    OdGePoint3d major = Point(groups, 11);
                    OdGeVector3d majorAxis = new OdGeVector3d(major.x, major.y, major.z);
                    OdGeVector3d minorAxis = normal.Cross(majorAxis);
                    double ratio = Real(groups, 40, 1.0);
                    minorAxis = new OdGeVector3d(minorAxis.x * ratio, minorAxis.y * ratio, minorAxis.z * ratio);
                    return new OdDbEllipse(OdGeMatrix3d.FromAxes(majorAxis, minorAxis, normal, Point(groups, 10)), Real(groups, 41, 0.0), Real(groups, 42, 2.0 * Math.PI));
                case "SPLINE":
                    int degree = Int(groups, 71, 3);
                    List<double> knots = Reals(groups, 40);
                    List<OdGePoint3d> controlPoints = Points(groups, 10);
                    if (controlPoints.Count <= degree || knots.Count != controlPoints.Count + degree + 1)
                    {
                        throw Malformed(start.Line, string.Format("the SPLINE of degree {0} has {1} control points and {2} knots", degree, controlPoints.Count, knots.Count));
                    }

                    return new OdDbSpline(degree, knots, controlPoints, Reals(groups, 41), (Int(groups, 70, 0) & 1) != 0);
                case "TEXT":
                    return new OdDbText(Text(groups, 1) ?? string.Empty, Real(groups, 40, 1.0), plane.Apply(Point(groups, 10)), Radians(Real(groups, 50, 0.0)));
                case "MTEXT":
                    return ReadMText(groups);
                case "INSERT":
                    double scaleX = Real(groups, 41, 1.0), scaleY = Real(groups, 42, 1.0), scaleZ = Real(groups, 43, 1.0);
                    double angle = Radians(Real(groups, 50, 0.0));
                    OdGeMatrix3d axes = OdGeMatrix3d.FromAxes(new OdGeVector3d(scaleX * Math.Cos(angle), scaleX * Math.Sin(angle), 0.0),
                                                              new OdGeVector3d(-scaleY * Math.Sin(angle), scaleY * Math.Cos(angle), 0.0),
                                                              new OdGeVector3d(0.0, 0.0, scaleZ), Point(groups, 10));
                    return new OdDbBlockReference(UsedBlock(start, groups), plane.Times(axes));
                case "DIMENSION":
                    return new OdDbDimension(UsedBlock(start, groups));
                case "HATCH":
                    return ReadHatch(start, groups);
                case "POLYLINE":
                    return (Int(groups, 70, 0) & 64) != 0 ? new OdDbPolyFaceMesh() : null;
                default:
                    return null;
            }
        }

        private OdDbMText ReadMText(List<Group> groups)
        {
            string contents = string.Concat(groups.Where(x => x.Code == 3).Select(x => x.Value)) + (Text(groups, 1) ?? string.Empty);
            double height = Real(groups, 40, 1.0);
            string[] lines = contents.Split(new[] { "\\P" }, StringSplitOptions.None);
            double width = Real(groups, 42, Real(groups, 41, 0.0) > 0.0 ? Real(groups, 41, 0.0) : lines.Max(x => x.Length) * height);
            double rotation = groups.Any(x => x.Code == 11) ? Math.Atan2(Real(groups, 21, 0.0), Real(groups, 11, 1.0)) : Real(groups, 50, 0.0);
            return new OdDbMText(contents, Point(groups, 10), rotation, Math.Min(Math.Max(Int(groups, 71, 1), 1), 9), width, Real(groups, 43, lines.Length * height));
        }

        private OdDbHatch ReadHatch(Group start, List<Group> groups)
        {
            OdDbHatch hatch = new OdDbHatch();
            int at = groups.FindIndex(x => x.Code == 91);
            int loops = at < 0 ? 0 : Int(groups[at]);
            for (int loop = 0; loop < loops; loop++)
            {
                int type = Int(Seek(groups, ref at, 92, start));
                var hatchLoop = (Type: type, Points: new OdGePoint2dArray(), Bulges: new OdGeDoubleArray(), Edges: new EdgeArray());
                if ((type & (int)OdDbHatch.HatchLoopType.kPolyline) != 0)
                {
                    bool hasBulges = Int(Seek(groups, ref at, 72, start)) != 0;
                    Seek(groups, ref at, 73, start);
                    int count = Int(Seek(groups, ref at, 93, start));
                    for (int i = 0; i < count; i++)
                    {
                        hatchLoop.Points.Add(new OdGePoint2d(Real(Seek(groups, ref at, 10, start)), Real(Seek(groups, ref at, 20, start))));
                        hatchLoop.Bulges.Add(hasBulges && at + 1 < groups.Count && groups[at + 1].Code == 42 ? Real(Seek(groups, ref at, 42, start)) : 0.0);
                    }
                }
                else
                {
                    int count = Int(Seek(groups, ref at, 93, start));
                    for (int i = 0; i < count; i++)
                    {
                        hatchLoop.Edges.Add(ReadHatchEdge(groups, ref at, start));
                    }
                }

                hatch.mLoops.Add(hatchLoop);
            }

            return hatch;
        }

        private OdGeCurve2d ReadHatchEdge(List<Group> groups, ref int at, Group start)
        {
            int edgeType = Int(Seek(groups, ref at, 72, start));
            if (edgeType < 1 || edgeType > 3)
            {
                throw Malformed(groups[at].Line, "HATCH edges of type " + edgeType + " (spline) are not read by the Teigha stand-in");
            }

            double x = Real(Seek(groups, ref at, 10, start)), y = Real(Seek(groups, ref at, 20, start));
            if (edgeType == 1)
            {
                double endX = Real(Seek(groups, ref at, 11, start)), endY = Real(Seek(groups, ref at, 21, start));
                return new OdGeCurve2d(OdGe.EntityId.kLineSeg2d, 0.0, 1.0, t => new OdGePoint2d(x + t * (endX - x), y + t * (endY - y)));
            }

            double majorX = 1.0, majorY = 0.0;
            if (edgeType == 3)
            {
                majorX = Real(Seek(groups, ref at, 11, start));
                majorY = Real(Seek(groups, ref at, 21, start));
            }

            double radiusOrRatio = Real(Seek(groups, ref at, 40, start));
            double minorX = -majorY * radiusOrRatio, minorY = majorX * radiusOrRatio;
            if (edgeType == 2)
            {
                majorX = radiusOrRatio;
            }

            double startAngle = Radians(Real(Seek(groups, ref at, 50, start))), endAngle = Radians(Real(Seek(groups, ref at, 51, start)));
            double sense = Int(Seek(groups, ref at, 73, start)) != 0 ? 1.0 : -1.0;
            return new OdGeCurve2d(edgeType == 2 ? OdGe.EntityId.kCircArc2d : OdGe.EntityId.kEllipArc2d, startAngle, endAngle > startAngle ? endAngle : endAngle + 2.0 * Math.PI,
                                   t => new OdGePoint2d(x + Math.Cos(t) * majorX + sense * Math.Sin(t) * minorX, y + Math.Cos(t) * majorY + sense * Math.Sin(t) * minorY));
        }

        private OdDbBlockTableRecord UsedBlock(Group start, List<Group> groups)
        {
            OdDbBlockTableRecord block = mDatabase.Block(Text(groups, 2) ?? throw Malformed(start.Line, start.Value + " names no block (group 2)"));
            mBlockUses.Add((block, start));
            return block;
        }

        private static OdGeMatrix3d Translated(OdGeMatrix3d plane, OdGePoint3d origin)
        {
            return plane.Times(OdGeMatrix3d.FromAxes(new OdGeVector3d(1, 0, 0), new OdGeVector3d(0, 1, 0), new OdGeVector3d(0, 0, 1), origin));
        }

        private static double Radians(double degrees)
        {
            return degrees * Math.PI / 180.0;
        }

        private Group Next()
        {
            if (mIndex >= mGroups.Count)
            {
                throw Malformed(mGroups.Count * 2, "the file ends before EOF");
            }

            return mGroups[mIndex++];
        }

        /// <summary>
        /// Gets the groups up to the next group 0.
        /// </summary>
        private List<Group> Groups()
        {
            int start = mIndex;
            while (mIndex < mGroups.Count && mGroups[mIndex].Code != 0)
            {
                mIndex++;
            }

            return mGroups.GetRange(start, mIndex - start);
        }

        /// <summary>
        /// Goes on to the next group of a code after the one at <paramref name="at"/>.
        /// </summary>
        private Group Seek(List<Group> groups, ref int at, int code, Group start)
        {
            do
            {
                at++;
            }
            while (at < groups.Count && groups[at].Code != code);

            return at < groups.Count ? groups[at] : throw Malformed(start.Line, start.Value + " ends before its group " + code);
        }

        private string Text(List<Group> groups, int code)
        {
            return groups.FirstOrDefault(x => x.Code == code)?.Value;
        }

        private double Real(List<Group> groups, int code, double missing)
        {
            Group group = groups.FirstOrDefault(x => x.Code == code);
            return group == null ? missing : Real(group);
        }

        private int Int(List<Group> groups, int code, int missing)
        {
            Group group = groups.FirstOrDefault(x => x.Code == code);
            return group == null ? missing : Int(group);
        }

        private List<double> Reals(List<Group> groups, int code)
        {
            return groups.Where(x => x.Code == code).Select(Real).ToList();
        }

        private OdGePoint3d Point(List<Group> groups, int code)
        {
            return new OdGePoint3d(Real(groups, code, 0.0), Real(groups, code + 10, 0.0), Real(groups, code + 20, 0.0));
        }

        /// <summary>
        /// Gets each point of a code, its Y and Z right after its X (0 where missing).
        /// </summary>
        private List<OdGePoint3d> Points(List<Group> groups, int code)
        {
            List<OdGePoint3d> points = new List<OdGePoint3d>();
            for (int i = 0; i < groups.Count; i++)
            {
                if (groups[i].Code == code)
                {
                    Group y = i + 1 < groups.Count && groups[i + 1].Code == code + 10 ? groups[i + 1] : null;
                    Group z = y != null && i + 2 < groups.Count && groups[i + 2].Code == code + 20 ? groups[i + 2] : null;
                    points.Add(new OdGePoint3d(Real(groups[i]), y == null ? 0.0 : Real(y), z == null ? 0.0 : Real(z)));
                }
            }

            return points;
        }

        private double Real(Group group)
        {
            double value;
            if (!double.TryParse(group.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                throw Malformed(group.Line + 1, "a number was expected for group " + group.Code + ", not \"" + group.Value + "\"");
            }

            return value;
        }

        private int Int(Group group)
        {
            int value;
            if (!int.TryParse(group.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                throw Malformed(group.Line + 1, "an integer was expected for group " + group.Code + ", not \"" + group.Value + "\"");
            }

            return value;
        }

        private InvalidDataException Malformed(int line, string message)
        {
            return new InvalidDataException(string.Format("{0}, line {1}: {2}.", Path.GetFileName(mPath), line, message));
        }

        /// <summary>
        /// A group code, its value and the line of the code.
        /// </summary>
        private sealed class Group
        {
            internal Group(int code, string value, int line)
            {
                Code = code;
                Value = value;
                Line = line;
            }

            internal int Code { get; }

            internal string Value { get; }

            internal int Line { get; }

            internal bool Is(string entity)
            {
                return Code == 0 && Value == entity;
            }
        }
    }
}
