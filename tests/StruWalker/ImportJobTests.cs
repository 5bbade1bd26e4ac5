/*
 * Checks that `Program.Import` and `Program.ImportFiles` read ACIS SAT and binary BOF files into
 * one-model documents. It checks the solids, colours and attributes of each import, and that
 * `Program.Print` lists those attributes. Import failures are checked to leave no document, only a
 * message. `WriteBof` builds BOF input byte by byte with a `BinaryWriter`, one tetrahedron per
 * solid, and the BOF tests import those temporary files. Several failures are also gathered into
 * an error writer while the other files still import.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using TALLENEX.Applications.StruWalker;
using TALLENEX.Applications.StruWalker.Controls;
using TALLENEX.Shared.Geometry.SolidModel;
using Xunit;

namespace TALLENEX.Tests.StruWalker
{
    public class ImportJobTests
    {
        /// <summary>
        /// SAT samples are read from the Data folder beside the test assembly, and the derived SAT
        /// and text files are written back there.
        /// </summary>
        private static readonly string DataFolder = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Data");

        [Fact]
        public void SatFilesImportAsOneClosedColouredSolid()
        {
            // The tetrahedron again without IDs, each record's ID its place, and a record of a kind not read after the shell
            string[] lines = File.ReadAllLines(Path.Combine(DataFolder, "tetra.sat"));
            // The first six lines are copied as they are, then a name attribute record is added.
            // Every later line has its leading "-N " ID removed. References $3 and above are
            // raised by one, so $5 becomes $6, because the new record now takes place 3. $-1 has
            // no digit after the dollar sign, so it stays unchanged.
            File.WriteAllLines(Path.Combine(DataFolder, "tetra_noids.sat"), lines.Take(6).Concat(new[] { "-x name_attrib-gen-attrib $-1 $-1 $-1 $0 @4 test #" }).Concat(lines.Skip(6))
                .Select(line => Regex.Replace(Regex.Replace(line, @"^-\w+ ", ""), @"\$(\d+)", id => "$" + (int.Parse(id.Groups[1].Value) + (int.Parse(id.Groups[1].Value) < 3 ? 0 : 1)))));
            foreach (var expected in new[] { new { File = "box.sat", Faces = 6, Colour = Color.FromArgb(0, 0, 255) },
                                             new { File = "tetra.sat", Faces = 4, Colour = Color.FromArgb(255, 0, 0) },
                                             new { File = "tetra_noids.sat", Faces = 4, Colour = Color.FromArgb(255, 0, 0) } })
            {
                ImportResult result = Program.Import(Path.Combine(DataFolder, expected.File), false, false, false);

                Assert.Null(result.ErrorMessage);
                StruWalkerModel model = Assert.Single(result.Document.Models);
                Assert.Equal(StruWalkerModel.ModelSource.ACIS, model.Source);
                Entity entity = Assert.Single(model.Entities);
                // SAT input yields an exact B-rep solid, while BOF input below yields a faceted
                // one.
                BrepSolid solid = Assert.IsType<BrepSolid>(entity.Body.SourceSolid);
                Assert.True(solid.IsClosed);
                Assert.Equal(expected.Faces, solid.FaceList.Count());
                Assert.Equal(expected.Colour.ToArgb(), entity.DisplayColor.ToArgb());
                string name;
                Assert.True(entity.GetAttribute("Name", out name));
                Assert.Equal("ACIS Model", name);
            }
        }

        [Fact]
        public void BofFileImportsEachSolidWithItsNameColourAreaAndVolumeAndIsDeleted()
        {
            // The file is written to the temp folder, and the assertion below expects the import
            // to remove it.
            string path = WriteBof(2);

            ImportResult result = Program.Import(path, false, false, false);

            Assert.Null(result.ErrorMessage);
            Assert.False(File.Exists(path));
            StruWalkerModel model = Assert.Single(result.Document.Models);
            Assert.Equal(2, model.Entities.Count);
            for (int i = 0; i < 2; i++)
            {
                Entity entity = model.Entities[i];
                FacetedSolid solid = Assert.IsType<FacetedSolid>(entity.Body.SourceSolid);
                // Five points are written but only four vertices are kept, so the repeated first
                // point is merged.
                Assert.Equal(4, solid.Vertices.Count);
                Assert.Equal(4, solid.Faces.Count);
                string name;
                float area, volume;
                Assert.True(entity.GetAttribute("Name", out name));
                Assert.True(entity.GetAttribute("Area", out area));
                Assert.True(entity.GetAttribute("Volume", out volume));
                Assert.Equal("SOLID" + i, name);
                // The stored values are floats, so comparing them exactly matches what `WriteBof`
                // wrote.
                Assert.Equal(100f * (i + 1), area);
                Assert.Equal(1000f * (i + 1), volume);
                // The colour is written as floats from 0 to 1, and the green channel of 0.5 for
                // solid 1 is expected as 127.
                Assert.Equal(Color.FromArgb(255, 127 * i, 0).ToArgb(), entity.DisplayColor.ToArgb());
            }

            StringWriter output = new StringWriter();
            // Printing the document lists the attributes of each entity.
            Program.Print(result.Document, output);
            Assert.Contains("Name: SOLID1", output.ToString());
        }

        [Fact]
        public void MissingMalformedAndUnknownFilesGiveAnErrorMessage()
        {
            string truncated = WriteBof(1);
            // Forty bytes hold the 4-byte solid count, the two 1-byte tags, the 4-byte point count
            // and only 3.75 of the 15 doubles, so the file ends partway through a point.
            File.WriteAllBytes(truncated, File.ReadAllBytes(truncated).Take(40).ToArray());
            string unknown = Path.Combine(DataFolder, "box.txt");
            // The file holds SAT content but has a .txt name, and importing it must still fail.
            File.Copy(Path.Combine(DataFolder, "box.sat"), unknown, true);

            foreach (string path in new[] { Path.Combine(DataFolder, "missing.sat"), truncated, unknown })
            {
                ImportResult result = Program.Import(path, false, false, false);

                Assert.Null(result.Document);
                Assert.False(string.IsNullOrEmpty(result.ErrorMessage));
            }

            File.Delete(truncated);
        }

        [Fact]
        public void FilesAfterTheFirstGoIntoItsDocument()
        {
            StringWriter errors = new StringWriter();
            int failures;
            // The missing file fails first; box.sat then creates the document, and the BOF solids
            // are added to it as a second model.
            StruWalkerDocument document = Program.ImportFiles(new[] { Path.Combine(DataFolder, "missing.sat"), Path.Combine(DataFolder, "box.sat"),
                                                                      WriteBof(1) }, false, false, errors, out failures);

            // The failure count and error text cover only the missing file.
            Assert.Equal(1, failures);
            Assert.Contains("missing.sat", errors.ToString());
            Assert.Equal(new[] { StruWalkerModel.ModelSource.ACIS, StruWalkerModel.ModelSource.Local }, document.Models.Select(x => x.Source).ToArray());
        }

        /// <summary>
        /// Writes a BOF file of tetrahedra (binary layout of BofImport): solid i is named "SOLIDi", coloured (1, i/2, 0),
        /// with area 100(i+1) and volume 1000(i+1); its first point is written twice, as exporters do.
        /// </summary>
        private static string WriteBof(int solids)
        {
            string path = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid() + ".bof");
            using (BinaryWriter writer = new BinaryWriter(File.Create(path), Encoding.ASCII))
            {
                // The file starts with the solid count as a 4-byte int, then each solid follows as
                // tagged sections.
                writer.Write(solids);
                for (int i = 0; i < solids; i++)
                {
                    // Point 4 repeats point 0, and the first face uses index 4 in place of 0.
                    double[][] points = { new[] { 0.0, 0, i }, new[] { 10.0, 0, i }, new[] { 0.0, 10, i }, new[] { 0.0, 0, i + 10 }, new[] { 0.0, 0, i } };
                    int[][] faces = { new[] { 4, 2, 1 }, new[] { 0, 1, 3 }, new[] { 0, 3, 2 }, new[] { 1, 2, 3 } };
                    // With ASCII encoding, each char tag takes one byte.
                    writer.Write('s');
                    writer.Write('v');
                    writer.Write(points.Length);
                    foreach (double coordinate in points.SelectMany(x => x))
                    {
                        writer.Write(coordinate);
                    }

                    writer.Write('i');
                    writer.Write(faces.Length);
                    foreach (int[] face in faces)
                    {
                        writer.Write('f');
                        writer.Write(face.Length);
                        face.ToList().ForEach(writer.Write);
                    }

                    writer.Write('c');
                    writer.Write(1f);
                    writer.Write(i * 0.5f);
                    writer.Write(0f);
                    writer.Write('n');
                    // The name is written as a short length and then its raw characters, and 6
                    // fits "SOLID" plus one digit.
                    writer.Write((short)6);
                    writer.Write(("SOLID" + i).ToCharArray());
                    writer.Write('a');
                    writer.Write(100f * (i + 1));
                    // The 'v' tag appears twice: before the points it opens the vertices, and here
                    // it opens the volume.
                    writer.Write('v');
                    writer.Write(1000f * (i + 1));
                }
            }

            return path;
        }
    }
}
