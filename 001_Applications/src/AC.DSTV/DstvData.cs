/*
 * Reads an NC1 file line by line into a header, contours and holes, and writes them back in a
 * fixed order. Read tracks the current block from its two-letter header line and, for AK and IK,
 * the contour being filled, so each data line goes to the header fields, a contour point, a hole
 * or the kept lines of other blocks. A face letter becomes a Face by its position in FaceLetters
 * when read, and the same string turns it back into a letter when written. Numbers are written
 * with two decimals, so a round trip keeps values only to the hundredth.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace AC.DSTV
{
    /// <summary>
    /// A DSTV NC1 file: the header (ST), the outer and inner contours (AK, IK) and the holes (BO); other blocks are kept
    /// as read and written back. Comment lines (**) are dropped, and so are the letters after numbers.
    /// </summary>
    public class DstvData
    {
        /// <summary>
        /// Separators for data lines; Split drops the empty fields that runs of them would give.
        /// </summary>
        private static readonly char[] Blanks = { ' ', '\t' };
        /// <summary>
        /// A letter's position here is cast to Face and back, so v, o, u and h must keep the order
        /// of Face's values 0 to 3.
        /// </summary>
        private const string FaceLetters = "vouh";
        /// <summary>
        /// Holds each unknown block's two-letter name followed by its data lines, in read order;
        /// Write puts all of them after the holes, so their place among the known blocks is not
        /// kept.
        /// </summary>
        private readonly List<string> mOtherBlocks = new List<string>();

        /// <summary>
        /// Gets the header.
        /// </summary>
        public DstvHeader Header { get; } = new DstvHeader();

        /// <summary>
        /// Gets the outer contours (AK), one a face.
        /// </summary>
        public List<DstvContour> ExternalContours { get; } = new List<DstvContour>();

        /// <summary>
        /// Gets the inner contours (IK): the cut-outs.
        /// </summary>
        public List<DstvContour> InternalContours { get; } = new List<DstvContour>();

        /// <summary>
        /// Gets the holes (BO).
        /// </summary>
        public List<DstvHole> Holes { get; } = new List<DstvHole>();

        /// <summary>
        /// Reads an NC1 file.
        /// </summary>
        /// <param name="path">the file</param>
        public static DstvData Read(string path)
        {
            DstvData data = new DstvData();
            string block = null;
            DstvContour contour = null;
            foreach (string line in File.ReadAllLines(path))
            {
                if (line.StartsWith("**"))
                {
                    continue;
                }

                // A block header is two capitals with only blanks after them; a data line such as
                // "v 10 20" never matches, as its second character is a blank.
                if (line.Length >= 2 && char.IsUpper(line[0]) && char.IsUpper(line[1]) && line.Substring(2).Trim().Length == 0)
                {
                    block = line.Substring(0, 2);
                    // Clearing the contour makes every AK or IK header start a fresh contour, even
                    // on a face already used.
                    contour = null;
                    if (block == "EN")
                    {
                        break;
                    }

                    if (block != "ST" && block != "AK" && block != "IK" && block != "BO")
                    {
                        data.mOtherBlocks.Add(block);
                    }

                    continue;
                }

                if (block == "ST")
                {
                    // ST is tested before the blank check, so blank header lines are kept as empty
                    // fields and written back as two spaces.
                    data.Header.Fields.Add(line.Trim());
                }
                else if (line.Trim().Length == 0 || block == null)
                {
                    continue;
                }
                else if (block == "AK" || block == "IK")
                {
                    contour = data.ReadContourPoint(line, contour, block == "AK" ? data.ExternalContours : data.InternalContours);
                }
                else if (block == "BO")
                {
                    Face face;
                    // A BO line needs x, y and diameter, or the index throws; a fourth field is
                    // the depth, 0 when absent, and the rest is kept as text.
                    List<string> fields = SplitFace(line, out face);
                    data.Holes.Add(new DstvHole(face, ParseNumber(fields[0]), ParseNumber(fields[1]), ParseNumber(fields[2]),
                                                fields.Count > 3 ? ParseNumber(fields[3]) : 0.0, string.Join(" ", fields.Skip(4))));
                }
                else
                {
                    data.mOtherBlocks.Add(line);
                }
            }

            return data;
        }

        /// <summary>
        /// Writes the file.
        /// </summary>
        /// <param name="path">where to write it</param>
        public void Write(string path)
        {
            using (StreamWriter writer = new StreamWriter(path))
            {
                writer.WriteLine("ST");
                foreach (string field in Header.Fields)
                {
                    writer.WriteLine("  " + field);
                }

                foreach (DstvContour contour in ExternalContours)
                {
                    WriteContour(writer, "AK", contour);
                }

                foreach (DstvContour contour in InternalContours)
                {
                    WriteContour(writer, "IK", contour);
                }

                if (Holes.Count > 0)
                {
                    writer.WriteLine("BO");
                    foreach (DstvHole hole in Holes)
                    {
                        writer.WriteLine(Format(hole.Face, hole.X, hole.Y, hole.Diameter, hole.Depth, hole.Extra));
                    }
                }

                foreach (string line in mOtherBlocks)
                {
                    writer.WriteLine(line);
                }

                writer.WriteLine("EN");
            }
        }

        private DstvContour ReadContourPoint(string line, DstvContour contour, List<DstvContour> contours)
        {
            Face face;
            bool hasFace = char.IsLetter(line.TrimStart()[0]);
            List<string> fields = SplitFace(line, out face);
            // A new contour starts when there is none yet, or when the line names a face that
            // differs from the current contour's or the current contour is closed; otherwise the
            // point extends the current contour. Example: v 0 0, v 100 0, v 100 50, v 0 0 closes
            // the loop, so a following v 0 0 opens a second contour on the same face.
            if (contour == null || (hasFace && (face != contour.Face || IsClosed(contour))))
            {
                contour = new DstvContour(hasFace ? face : contour == null ? Face.Web : contour.Face);
                contours.Add(contour);
            }

            contour.ContourPoints.Add(new DstvContourPoint(ParseNumber(fields[0]), ParseNumber(fields[1]),
                                                           fields.Count > 2 ? ParseNumber(fields[2]) : 0.0, string.Join(" ", fields.Skip(3))));
            return contour;
        }

        private static bool IsClosed(DstvContour contour)
        {
            List<DstvContourPoint> points = contour.ContourPoints;
            // Closed means more than two points, with the last equal to the first within 1e-6 in
            // both X and Y.
            return points.Count > 2 && Math.Abs(points[0].X - points[points.Count - 1].X) < 1e-6 &&
                   Math.Abs(points[0].Y - points[points.Count - 1].Y) < 1e-6;
        }

        /// <summary>
        /// Splits a data line into its fields after the face letter, which may stand alone or stick to the first number.
        /// </summary>
        private static List<string> SplitFace(string line, out Face face)
        {
            List<string> fields = line.Split(Blanks, StringSplitOptions.RemoveEmptyEntries).ToList();
            // Only the first character of the first field is checked, so "v 100" and "v100" both
            // give face v; any other start gives Face.Web and leaves the field as it is.
            int letter = FaceLetters.IndexOf(fields[0][0]);
            face = letter < 0 ? Face.Web : (Face)letter;
            if (letter >= 0)
            {
                fields[0] = fields[0].Substring(1);
                if (fields[0].Length == 0)
                {
                    // A letter that stood alone leaves an empty field, which is dropped so the
                    // numbers start at index 0.
                    fields.RemoveAt(0);
                }
            }

            return fields;
        }

        private static double ParseNumber(string field)
        {
            // Trailing letters from this set are cut off before parsing, so "25.00s" reads as 25;
            // they are not written back, and a field that is still not a number throws
            // FormatException.
            return double.Parse(field.TrimEnd('s', 'o', 'u', 'm', 'l', 'r', 'w', 't', 'g', 'a', 'n'), CultureInfo.InvariantCulture);
        }

        private static void WriteContour(TextWriter writer, string block, DstvContour contour)
        {
            writer.WriteLine(block);
            foreach (DstvContourPoint point in contour.ContourPoints)
            {
                // Contour points get no fifth column, because last is null.
                writer.WriteLine(Format(contour.Face, point.X, point.Y, point.Radius, null, point.Extra));
            }
        }

        private static string Format(Face face, double x, double y, double value, double? last, string extra)
        {
            // Each number takes ten characters with two decimals: face v, x 1234.5, y 0 and value
            // 0 give "  v    1234.50       0.00       0.00".
            string line = string.Format(CultureInfo.InvariantCulture, "  {0} {1,10:F2} {2,10:F2} {3,10:F2}", FaceLetters[(int)face], x, y, value);
            if (last.HasValue)
            {
                line += string.Format(CultureInfo.InvariantCulture, " {0,10:F2}", last.Value);
            }

            return string.IsNullOrEmpty(extra) ? line : line + " " + extra;
        }
    }
}
