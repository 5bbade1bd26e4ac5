// Part of the stand-in for Bentley's i-model .NET API (which can't be had here): reads the stand-in's own "i-model text" file
// (.imodel), one record a line, words split by spaces, "quoted words" may hold spaces, # starts a comment:
//   class NAME PROPERTY:TYPE...        an EC class; TYPE names a System type (String, Double, Int32, Boolean, ...)
//   element [R G B]                    a new element, its colour 0..255 (none or 0 0 0: black, the default)
//   object CLASS PROPERTY=VALUE...     an instance of a class on the element, with the values it has
//   block X0 Y0 Z0 X1 Y1 Z1            a box between two corners
//   cylinder LENGTH RADIUS             along z from the origin
//   cone LENGTH RADIUS0 RADIUS1        along z, radius RADIUS0 at the origin and RADIUS1 at the far end
//   sphere RADIUS
//   torus MAJOR MINOR START SWEEP      about z, angles in degrees from x
//   arc RADIUS START SWEEP             in the xy plane, angles in degrees from x
//   line X Y Z X Y Z ... [closed]      a line string through points
//   patch X Y Z ... [; X Y Z ...]...   a planar region: its boundary, then each hole, after a ;
//   mesh X Y Z ... ; I J K 0 ... [; R G B ...]  points; faces of 1-based point indices, each ended by 0, a negative index
//                                      hiding the edge it starts; colours 0..1
// The primitives belong to the element above them. Block, cylinder, cone and torus take "open" for open ends. Block, cylinder,
// cone, sphere, torus and arc are placed by "at X Y Z" (origin, default 0 0 0) and "axes XX XY XZ ZX ZY ZZ" (x and z axes,
// default 1 0 0 0 0 1); lines, patches and meshes are in global coordinates.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using Bentley.GeometryNET;
using Bentley.GeometryNET.Common;
using Bentley.IModel.Core.BusinessData;
using Bentley.IModel.Core.MetaData;

namespace Bentley.IModel.Core
{
    /// <summary>
    /// Reads an i-model text file into classes and elements.
    /// </summary>
    internal class IModelTextReader
    {
        private IModelElement mElement;

        /// <summary>
        /// Gets the classes read.
        /// </summary>
        internal List<Class> Classes { get; } = new List<Class>();

        /// <summary>
        /// Gets the elements read.
        /// </summary>
        internal List<IModelElement> Elements { get; } = new List<IModelElement>();

        /// <summary>
        /// Reads a file; a line that can't be read throws a <see cref="FormatException"/> naming the line.
        /// </summary>
        internal void Read(string path)
        {
            string[] lines = File.ReadAllLines(path);
            for (int i = 0; i < lines.Length; i++)
            {
                try
                {
                    ReadLine(Split(lines[i]));
                }
                catch (Exception ex)
                {
                    throw new FormatException(string.Format("{0}, line {1}: {2}", Path.GetFileName(path), i + 1, ex.Message), ex);
                }
            }
        }

        private void ReadLine(List<string> words)
        {
            if (words.Count == 0)
            {
                return;
            }

            string keyword = words[0].ToLowerInvariant();
            if (keyword == "class")
            {
                List<Property> properties = words.Skip(2).Select(x => x.Split(':'))
                    .Select(x => new Property(x[0], Type.GetType("System." + x[1], false, true) ?? throw new FormatException("unknown type " + x[1])))
                    .ToList();
                Classes.Add(new Class(words[1], properties));
                return;
            }

            if (keyword == "element")
            {
                List<double> rgb = words.Skip(1).Select(Number).ToList();
                mElement = new IModelElement(rgb.Count == 3 ? Color.FromArgb((int)rgb[0], (int)rgb[1], (int)rgb[2]) : Color.Black);
                Elements.Add(mElement);
                return;
            }

            if (mElement == null)
            {
                throw new FormatException(words[0] + " before the first element");
            }

            if (keyword == "object")
            {
                Class instanceClass = Classes.FirstOrDefault(x => x.Name == words[1]) ?? throw new FormatException("unknown class " + words[1]);
                Dictionary<string, object> values = new Dictionary<string, object>();
                foreach (string[] pair in words.Skip(2).Select(x => x.Split(new[] { '=' }, 2)))
                {
                    Property property = instanceClass.Properties.FirstOrDefault(x => x.Name == pair[0]) ?? throw new FormatException(instanceClass.Name + " has no property " + pair[0]);
                    values[property.Name] = Convert.ChangeType(pair[1], property.CLRType, CultureInfo.InvariantCulture);
                }

                mElement.Objects.Add(new Dynamics(instanceClass, new ECInstance(values)));
                return;
            }

            mElement.AddGeometry(ReadGeometry(keyword, words));
        }

        private static IGeometry ReadGeometry(string keyword, List<string> words)
        {
            List<List<double>> lists = new List<List<double>> { new List<double>() };
            DPoint3d origin = new DPoint3d(0, 0, 0);
            DVector3d axisX = new DVector3d(1, 0, 0);
            DVector3d axisZ = new DVector3d(0, 0, 1);
            bool open = false;
            bool closed = false;
            for (int i = 1; i < words.Count; i++)
            {
                switch (words[i].ToLowerInvariant())
                {
                    case "at":
                        origin = new DPoint3d(Number(words[++i]), Number(words[++i]), Number(words[++i]));
                        break;
                    case "axes":
                        axisX = new DVector3d(Number(words[++i]), Number(words[++i]), Number(words[++i]));
                        axisZ = new DVector3d(Number(words[++i]), Number(words[++i]), Number(words[++i]));
                        break;
                    case "open":
                        open = true;
                        break;
                    case "closed":
                        closed = true;
                        break;
                    case ";":
                        lists.Add(new List<double>());
                        break;
                    default:
                        lists[lists.Count - 1].Add(Number(words[i]));
                        break;
                }
            }

            Placement placement = new Placement(origin, axisX, axisZ);
            List<double> n = lists[0];
            switch (keyword)
            {
                case "block":
                    Expect(keyword, n, 6);
                    return new Block(placement, new DPoint3d(n[0], n[1], n[2]), new DPoint3d(n[3], n[4], n[5]), !open);
                case "cylinder":
                    Expect(keyword, n, 2);
                    return new CircularCylinder(placement, n[0], n[1], !open);
                case "cone":
                    Expect(keyword, n, 3);
                    return new CircularCone(placement, n[0], n[1], n[2], !open);
                case "sphere":
                    Expect(keyword, n, 1);
                    return new Sphere(placement, n[0]);
                case "torus":
                    Expect(keyword, n, 4);
                    return new TorusPipe(placement, n[0], n[1], Degrees(n[2]), Degrees(n[3]), !open);
                case "arc":
                    Expect(keyword, n, 3);
                    return new CircularArc(placement, n[0], Degrees(n[1]), Degrees(n[2]));
                case "line":
                    return new LineString(Points(keyword, n), closed);
                case "patch":
                    List<ICurveChain> loops = lists.Select(x => (ICurveChain)new CurveChain(new List<IPrimitiveCurve> { new LineString(Points(keyword, x), true) })).ToList();
                    return new SurfacePatch(loops[0], loops.Skip(1).ToList());
                case "mesh":
                    if (lists.Count < 2)
                    {
                        throw new FormatException("a mesh takes points ; indices [; colours]");
                    }

                    List<DPoint3d> colours = lists.Count > 2 ? Points(keyword, lists[2]) : new List<DPoint3d>();
                    return new IndexedMesh(Points(keyword, n), lists[1].Select(x => (int)x).ToList(), colours.Select(x => new DVector3d(x.X, x.Y, x.Z)).ToList());
                default:
                    throw new FormatException("unknown record " + keyword);
            }
        }

        private static void Expect(string keyword, List<double> numbers, int count)
        {
            if (numbers.Count != count)
            {
                throw new FormatException(string.Format("{0} takes {1} numbers, not {2}", keyword, count, numbers.Count));
            }
        }

        private static List<DPoint3d> Points(string keyword, List<double> numbers)
        {
            if (numbers.Count == 0 || numbers.Count % 3 != 0)
            {
                throw new FormatException(keyword + " takes points of three numbers each");
            }

            return Enumerable.Range(0, numbers.Count / 3).Select(i => new DPoint3d(numbers[3 * i], numbers[3 * i + 1], numbers[3 * i + 2])).ToList();
        }

        private static Angle Degrees(double degrees)
        {
            return new Angle(degrees * Math.PI / 180.0);
        }

        private static double Number(string word)
        {
            return double.Parse(word, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Splits a line into words at spaces, keeping "quoted words" whole (without the quotes), ; as a word of its own,
        /// and dropping a # comment.
        /// </summary>
        private static List<string> Split(string line)
        {
            List<string> words = new List<string>();
            string word = null;
            bool quoted = false;
            foreach (char c in line)
            {
                if (c == '"')
                {
                    quoted = !quoted;
                    word = word ?? "";
                }
                else if (quoted || !(char.IsWhiteSpace(c) || c == ';' || c == '#'))
                {
                    word += c;
                }
                else
                {
                    if (word != null)
                    {
                        words.Add(word);
                    }

                    word = null;
                    if (c == '#')
                    {
                        return words;
                    }

                    if (c == ';')
                    {
                        words.Add(";");
                    }
                }
            }

            if (word != null)
            {
                words.Add(word);
            }

            return words;
        }
    }
}
