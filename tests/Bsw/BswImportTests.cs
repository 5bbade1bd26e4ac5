using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using TALLENEX.Applications.StruWalker;
using TALLENEX.Applications.StruWalker.Controls;
using TALLENEX.Shared.Geometry.SolidModel;
using Xunit;

namespace TALLENEX.Tests.Bsw
{
    public class BswImportTests
    {
        [Fact]
        public void BswFileImportsBodiesBoltGroupAssemblyGridAndClash()
        {
            // Version 4 is accepted; the other test shows version 5 is rejected.
            string path = WriteBsw(4, false);

            ImportResult result = Program.Import(path, false, false, false);
            // The file is deleted straight after import, so a failing assertion does not leave it
            // behind.
            File.Delete(path);

            Assert.Null(result.ErrorMessage);
            StruWalkerModel model = Assert.Single(result.Document.Models);
            Assert.Equal(StruWalkerModel.ModelSource.Local, model.Source);
            // Entities come in the order written: three members, the plate, the bolt group, then
            // the weld.
            Assert.Equal(new[] { "Member", "Member", "Member", "Plate", "Bolt", "Weld" }, model.Entities.Select(x => Value<Body.BodyType>(x.Body, "BodyType").ToString()));
            Entity[] members = model.Entities.Take(3).ToArray();
            Assert.NotSame(members[0].Body, members[1].Body);
            // Member 3 is written without a box and must share member 2's body, not have one of
            // its own.
            Assert.Same(members[1].Body, members[2].Body);
            Assert.All(members, x => Assert.Equal("B1", Value<string>(x.Body, "Mark")));
            Assert.Equal("Steel", Value<string>(members[0], "Layer"));
            Assert.Equal("A1", Value<string>(members[1], "AssemblyMark"));
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), members[0].DisplayColor.ToArgb());
            Assert.Equal(6, ((BrepSolid)members[0].Body.SourceSolid).FaceList.Count());
            Entity bolt = model.Entities[4];
            // One box is written for the 2 × 1 bolt group, yet 12 faces are expected, twice the
            // box's 6.
            Assert.Equal(12, ((BrepSolid)bolt.Body.SourceSolid).FaceList.Count());
            // The plate is written with 1 after its own 10, and must hang under member 1.
            Assert.Same(members[0], model.Entities[3].ParentEntity);
            Assert.Equal(new[] { members[0], members[1] }, Assert.Single(model.Assemblies).Entities);
            // Names keep the written order, A, B, C, even though their offsets are 100, 0 and 50.
            Assert.Equal(new[] { "A", "B", "C" }, model.Grid.Lines.Select(x => x.Name));
            Assert.Equal(0.0, model.Grid.GridLevels.Values.Single());
            Assert.Equal(StruWalkerClash.ClashType.Soft, Assert.Single(model.Clashes).Type);

            StringWriter output = new StringWriter();
            Program.Print(result.Document, output);
            Assert.Contains("Grid line A", output.ToString());
        }

        [Fact]
        public void UnknownSectionAndNewerVersionEndInAnErrorMessage()
        {
            foreach (var file in new[] { new { Path = WriteBsw(4, true), Error = "Unrecognised section character: Q" },
                                         new { Path = WriteBsw(5, false), Error = "Bsw file version is invalid" } })
            {
                Assert.Equal(file.Error, Program.Import(file.Path, false, false, false).ErrorMessage);
                File.Delete(file.Path);
            }
        }

        private static T Value<T>(Body body, string key)
        {
            T value;
            Assert.True(body.GetAttribute(key, out value));
            return value;
        }

        private static T Value<T>(Entity entity, string key)
        {
            T value;
            Assert.True(entity.GetAttribute(key, out value));
            return value;
        }

        /// <summary>
        /// Writes a .bsw file: two members marked B1 with boxes, a third B1 without one, a plate on member 1, a 2×1 bolt
        /// group, a weld, three grid lines, an assembly of members 1 and 2 and a soft clash; an unknown section before the grid when asked.
        /// </summary>
        private static string WriteBsw(int version, bool unknownSection)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".bsw");
            // With ASCII encoding, a char and each element of a char[] take one byte. Tags go
            // through ToCharArray because Write(string) would add a length prefix the format does
            // not have.
            using (BinaryWriter writer = new BinaryWriter(File.Create(path), Encoding.ASCII))
            {
                writer.Write(version);
                writer.Write((short)0);
                writer.Write(0.0);
                for (int member = 1; member <= 3; member++)
                {
                    writer.Write("BM".ToCharArray());
                    writer.Write(member);
                    WriteStrings(writer, "UB203", "B1", "S355");
                    writer.Write('A');
                    WriteStrings(writer, "Layer", "Steel");
                    writer.Write('D');
                    writer.Write((byte)3);
                    WriteFloats(writer, 1, 0, 0);
                    if (member < 3)
                    {
                        // Member 1's box starts at x = 2000 and member 2's at 4000, each 1000 ×
                        // 100 × 200.
                        WriteBox(writer, member * 2000, 1000, 100, 200);
                    }
                }

                writer.Write("BP".ToCharArray());
                writer.Write(10);
                writer.Write(1);
                WriteStrings(writer, "P1", "FL200x10", "S275");
                writer.Write(300f);
                WriteBox(writer, 1000, 10, 200, 300);
                writer.Write("BB".ToCharArray());
                writer.Write(10);
                writer.Write(1);
                WriteFloats(writer, 20, 30, 60);
                WriteStrings(writer, "8.8", "HSFG", "");
                writer.Write((short)2);
                writer.Write((short)1);
                WriteFloats(writer, 70, 0);
                WriteBox(writer, 960, 60, 20, 20);
                writer.Write("BW".ToCharArray());
                writer.Write(10);
                writer.Write(1);
                WriteStrings(writer, "E35");
                writer.Write(6f);
                WriteBox(writer, 995, 5, 6, 300);
                if (unknownSection)
                {
                    // Placed before 'G', this gives "Unrecognised section character: Q".
                    writer.Write('Q');
                }

                writer.Write('G');
                writer.Write((byte)0);
                WriteFloats(writer, 0, 0, 0);
                // Asserting A, B, C relies on the dictionary yielding entries in the order added,
                // which holds while nothing is removed.
                foreach (KeyValuePair<string, float> line in new Dictionary<string, float> { { "A", 100 }, { "B", 0 }, { "C", 50 } })
                {
                    writer.Write('g');
                    WriteStrings(writer, line.Key);
                    WriteFloats(writer, 0, 0, line.Value, 0, 5000, line.Value);
                }

                writer.Write('a');
                WriteStrings(writer, "A1");
                writer.Write(1);
                writer.Write(2);
                // -1 ends the assembly's member list: members 1 and 2.
                writer.Write(-1);
                writer.Write('C');
                writer.Write(1);
                WriteStrings(writer, "Soft Clash");
                WriteFloats(writer, 10, 10, 10);
                writer.Write('F');
            }

            return path;
        }

        /// <summary>
        /// Writes strings as a 16-bit length and ASCII characters.
        /// </summary>
        private static void WriteStrings(BinaryWriter writer, params string[] values)
        {
            foreach (string value in values)
            {
                // The 16-bit length counts characters, which equals the bytes written under ASCII.
                writer.Write((short)value.Length);
                writer.Write(value.ToCharArray());
            }
        }

        private static void WriteFloats(BinaryWriter writer, params float[] values)
        {
            foreach (float value in values)
            {
                writer.Write(value);
            }
        }

        /// <summary>
        /// Writes a box from (x, 0, 0) of the given sizes: 8 vertices, 12 edges and 6 outward faces of 4 signed edges each.
        /// </summary>
        private static void WriteBox(BinaryWriter writer, double x, double sizeX, double sizeY, double sizeZ)
        {
            for (int i = 0; i < 8; i++)
            {
                writer.Write('V');
                // Bit 0 of i picks x, bit 1 y and bit 2 z; for example, i = 6 is (x, sizeY,
                // sizeZ). These are 8-byte doubles, unlike the 4-byte floats of WriteFloats.
                writer.Write(x + sizeX * (i & 1));
                writer.Write(sizeY * (i >> 1 & 1));
                writer.Write(sizeZ * (i >> 2));
            }

            List<int[]> edges = new List<int[]>();
            // Each vertex joins the vertex one bit higher, giving 12 edges stored with 1-based
            // vertex numbers, from (0,1), (0,2), (0,4) through (6,7).
            for (int a = 0; a < 8; a++)
            {
                foreach (int bit in new[] { 1, 2, 4 })
                {
                    if ((a & bit) == 0)
                    {
                        edges.Add(new[] { a, a | bit });
                        writer.Write('S');
                        writer.Write((short)(a + 1));
                        writer.Write((short)((a | bit) + 1));
                    }
                }
            }

            // Each loop runs counter-clockwise seen from outside along its normal. For example, 0,
            // 2, 3, 1 seen from below for −z.
            int[][] faces = { new[] { 0, 2, 3, 1 }, new[] { 4, 5, 7, 6 }, new[] { 0, 1, 5, 4 }, new[] { 2, 6, 7, 3 }, new[] { 0, 4, 6, 2 }, new[] { 1, 3, 7, 5 } };
            float[][] normals = { new[] { 0f, 0, -1 }, new[] { 0f, 0, 1 }, new[] { 0f, -1, 0 }, new[] { 0f, 1, 0 }, new[] { -1f, 0, 0 }, new[] { 1f, 0, 0 } };
            for (int f = 0; f < 6; f++)
            {
                writer.Write('P');
                WriteFloats(writer, normals[f]);
                writer.Write('L');
                for (int i = 0; i < 4; i++)
                {
                    int start = faces[f][i], end = faces[f][(i + 1) % 4];
                    int forward = edges.FindIndex(e => e[0] == start && e[1] == end);
                    // An edge walked low-to-high is written as +(index + 1) and a reversed one as
                    // −(index + 1). Face 0 gives 2, 6, −4, −1.
                    writer.Write((short)(forward >= 0 ? forward + 1 : -(edges.FindIndex(e => e[0] == end && e[1] == start) + 1)));
                }

                writer.Write((short)0);
            }
        }
    }
}
