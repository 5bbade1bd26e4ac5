/*
 * Checks the MBS XML importer end to end through `Program.Import`. It covers a metric building, an
 * imperial plate, rejected or foreign XML, and reading from a memory stream on the importer's
 * background worker. Holes, slots and cut-outs are checked on the resulting B-rep solids as extra
 * loops on their faces. The `Bore` helper gathers the vertices of those loops and also checks the
 * face count and that the solid is closed. Variant inputs are made by editing the sample text and
 * writing it to uniquely named temporary files, which each test deletes afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Linq;
using System.Threading;
using TALLENEX.Applications.StruWalker;
using TALLENEX.Applications.StruWalker.Controls;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using TALLENEX.Shared.StruCad;
using TALLENEX.Shared.Utility;
using Xunit;

namespace TALLENEX.Tests.MBS
{
    public class MbsXmlImportTests
    {
        /// <summary>
        /// Sample files are looked up beside the test assembly, so they must be copied to the
        /// output folder under Data/MBS.
        /// </summary>
        private static readonly string DataFolder = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Data", "MBS");

        [Fact]
        public void MbsXmlFileImportsAssembliesDrilledColouredPlatesAndGrid()
        {
            // The three false flags are passed in every import in these tests.
            ImportResult result = Program.Import(Path.Combine(DataFolder, "building.xml"), false, false, false);

            Assert.Null(result.ErrorMessage);
            StruWalkerModel model = Assert.Single(result.Document.Models);
            Assert.Equal("B1", model.Name);
            Assert.Equal(StruWalkerModel.ModelSource.MbsXml, model.Source);
            // In a metric file the model is not scaled, because its coordinates are already in
            // millimetres.
            Assert.Equal(Vector3.One, model.ModelScale);
            Assembly piece = model.Assemblies[0];
            // The first assembly is the piece that owns every plate of the model, and the frame
            // assembly at index 1 is its parent.
            Assert.Equal(model.Entities, piece.Entities);
            Assert.Same(model.Assemblies[1], piece.ParentAssembly);
            Assert.Equal("F1", Attribute<string>(model.Assemblies[1], "Name"));
            Assert.Equal("C1", Attribute<string>(piece, "Mark"));

            Entity web = model.Entities[0];
            Assert.Equal(Color.Red.ToArgb(), web.DisplayColor.ToArgb());
            Assert.Equal("10PLT", Attribute<string>(web, "Part Name"));
            Assert.Equal("200X1000PLATE", Attribute<string>(web, "Stock Size"));
            Assert.Equal("S355", Attribute<string>(web, "Grade"));
            Assert.Equal((short)1, Attribute<short>(web, "Number Of Holes"));
            Assert.Equal(355.5, Attribute<double>(web, "Steel Yield"));
            // The Ø22 hole at (100, 100) runs through both faces of the 10 thick plate.
            List<Vector3> bore = Bore((BrepSolid)web.Body.SourceSolid, 2);
            // Each bore vertex lies 11 from the hole axis, half of the 22 diameter, measured in
            // the plate's own XY plane.
            Assert.All(bore, point => Assert.Equal(11.0, (point - new Vector3(100, 100, point.Z)).Length(), 6));
            Assert.Equal(new[] { 0.0, 10.0 }, bore.Select(point => point.Z).Distinct().OrderBy(z => z));

            // The Ø18 slot runs between the centres of its ends, (100, 75) and (200, 75); the notch cuts a corner off.
            BrepSolid cap = (BrepSolid)model.Entities[1].Body.SourceSolid;
            // The slot makes the cap's two drilled faces; with radius 9 its ends reach 100 − 9 =
            // 91 and 200 + 9 = 209 in X.
            List<Vector3> slot = Bore(cap, 2);
            Assert.Equal(91.0, slot.Min(point => point.X), 6);
            Assert.Equal(209.0, slot.Max(point => point.X), 6);
            // On each drilled face, the first loop is the outer outline, and the notch leaves it
            // with 6 edges.
            Assert.Equal(new[] { 6, 6 }, cap.FaceList.Where(face => face.LoopList.Count == 2).Select(face => face.LoopList[0].CoedgeList.Count));

            // Two cut-outs that overlap inside the cap leave one hole of the outline of both, beside the slot.
            Func<int, string> cut = at => "<Cut><Id>1</Id><Kind>Cut</Kind><NumberOfPoints>4</NumberOfPoints><Points>" + string.Concat(new[] { "0 0", "40 0", "40 40", "0 40" }
                .Select(point => point.Split(' ').Select(x => int.Parse(x) + at).ToArray())
                .Select((point, i) => "<Point><Id>" + i + "</Id><X>" + point[0] + "</X><Y>" + point[1] + "</Y><Z>1000</Z></Point>")) + "</Points></Cut>";
            // The lazy, single-line pattern swaps the first cuts block, from its opening cut to
            // its closing tag, for two 40 by 40 squares set off by 20 and by 40. The squares then
            // cover 20–60 and 40–80 on both axes, so they overlap.
            string overlapping = WriteTemporary(Regex.Replace(File.ReadAllText(Path.Combine(DataFolder, "building.xml")), "<Cuts>\\s*<Cut>.*?</Cuts>",
                                                              "<Cuts>" + cut(20) + cut(40) + "</Cuts>", RegexOptions.Singleline));
            // The edited file is imported on its own, and only its cap solid is examined.
            BrepSolid cutOut = (BrepSolid)Program.Import(overlapping, false, false, false).Document.Models[0].Entities[1].Body.SourceSolid;
            Bore(cutOut, 2);
            // The union of the two squares is an eight-corner outline, so each drilled face has
            // inner loops of 8 and 18 edges and no separate square holes.
            Assert.All(cutOut.FaceList.Where(face => face.LoopList.Count > 1), face => Assert.Equal(new[] { 8, 18 }, face.LoopList.Skip(1).Select(loop => loop.CoedgeList.Count).OrderBy(n => n)));
            File.Delete(overlapping);

            // Grid lines come in file order, and their coordinates are given here in model units.
            Assert.Equal(new[] { "A", "1" }, model.Grid.Lines.Select(line => line.Name));
            Assert.Equal(new Vector3(0, -20, 0), model.Grid.Lines[0].Start);
            Assert.Equal(new Vector3(1100, 0, 0), model.Grid.Lines[1].End);
            Assert.True(result.Document.DisplayGrid);
        }

        [Fact]
        public void ImperialFileKeepsInchGeometryAndGivesAttributesInMillimetres()
        {
            // The sample is a half-inch plate that has one drilled hole.
            ImportResult result = Program.Import(Path.Combine(DataFolder, "imperial.xml"), false, false, false);

            StruWalkerModel model = Assert.Single(result.Document.Models);
            Assert.Equal(UnitsOfMeasurement.Imperial, result.Document.Units);
            // Geometry stays in inches, and the 25.4 scale on the model turns it into millimetres.
            Assert.Equal(25.4 * Vector3.One, model.ModelScale);
            Entity plate = Assert.Single(model.Entities);
            Assert.Equal("1/2\"PLT", Attribute<string>(plate, "Part Name"));
            Assert.Equal("6\"X1'-0\"PLATE", Attribute<string>(plate, "Stock Size"));
            // Thickness is read in model inches but stored as a length, so 0.5 in gives 12.7 mm.
            Assert.Equal(12.7, Attribute<Length>(plate, "Thickness").Millimeters, 6);
            List<Vector3> bore = Bore((BrepSolid)plate.Body.SourceSolid, 2);
            // The radius 0.40625 in is half of a 13/16 in hole, with its centre at (2, 3).
            Assert.All(bore, point => Assert.Equal(0.40625, (point - new Vector3(2, 3, point.Z)).Length(), 6));
            Assert.Equal(new[] { 0.0, 0.5 }, bore.Select(point => point.Z).Distinct().OrderBy(z => z));
        }

        [Fact]
        public void UnsupportedVersionAndMissingElementsGiveTheCodesMessagesAndOtherXmlNoImporter()
        {
            string text = File.ReadAllText(Path.Combine(DataFolder, "building.xml"));
            // Only the version number is changed, so the rest of the file stays valid.
            string newer = WriteTemporary(text.Replace("<Version>2.5</Version>", "<Version>2.6</Version>"));
            // Renaming the element that holds the pieces gives MBS XML that lacks a required
            // element.
            string noPieces = WriteTemporary(text.Replace("<Pieces>", "<Parts>").Replace("</Pieces>", "</Parts>"));
            // XML without the MBS structure is not taken up by the MBS importer, so `Import`
            // reports that no importer reads it.
            string other = WriteTemporary("<Root><Version>2.5</Version><Units>Metric</Units></Root>");
            foreach (var expected in new[] { new { File = newer, Message = StruCadSystemStrings.InvalidMBSXMLFileVersionCaption },
                                             new { File = noPieces, Message = StruCadSystemStrings.InvalidMBSXMLFileCaption } })
            {
                ImportResult result = Program.Import(expected.File, false, false, false);

                // A rejected file yields no document at all, only the message.
                Assert.Null(result.Document);
                Assert.Equal(expected.Message, result.ErrorMessage);
            }

            Assert.Equal("No importer reads .xml files.", Program.Import(other, false, false, false).ErrorMessage);
            new[] { newer, noPieces, other }.ToList().ForEach(File.Delete);
        }

        [Fact]
        public void MemoryStreamIsReadFromItsStart()
        {
            // After `Write` the stream position is at its end, so the import only finds the data
            // if it reads from the stream's start.
            MemoryStream stream = new MemoryStream();
            byte[] bytes = File.ReadAllBytes(Path.Combine(DataFolder, "building.xml"));
            stream.Write(bytes, 0, bytes.Length);
            MbsXmlImport importer = new MbsXmlImport(false);
            ImportResult result = null;
            // The import runs on the importer's `BackgroundWorker`, so the test waits on this
            // event until the completion handler has stored the result.
            using (ManualResetEvent completed = new ManualResetEvent(false))
            {
                importer.BackgroundWorker.RunWorkerCompleted += (sender, e) =>
                {
                    result = (ImportResult)e.Result;
                    completed.Set();
                };
                importer.AsynchronousReadMbsXmlMemoryStream(stream);
                completed.WaitOne();
            }

            // Both plates of the sample are read, which shows that the whole stream was parsed.
            Assert.Equal(2, Assert.Single(result.Document.Models).Entities.Count);
        }

        /// <summary>
        /// Fails the test with the key as the message when the attribute is absent or cannot be
        /// read as `T`, and otherwise returns its value.
        /// </summary>
        private static T Attribute<T>(AbstractModelObject modelObject, string key)
        {
            T value;
            Assert.True(modelObject.GetAttribute(key, out value), key);
            return value;
        }

        /// <summary>
        /// Gets the vertices of the inner loops of the faces that have them, checking how many such faces there are.
        /// </summary>
        private static List<Vector3> Bore(BrepSolid solid, int faces)
        {
            List<Face> drilled = solid.FaceList.Where(face => face.LoopList.Count > 1).ToList();
            Assert.Equal(faces, drilled.Count);
            Assert.True(solid.IsClosed);
            // `Skip(1)` leaves out each face's outer loop, and taking each coedge's start vertex
            // lists every loop vertex once.
            return drilled.SelectMany(face => face.LoopList.Skip(1)).SelectMany(loop => loop.CoedgeList).Select(coedge => coedge.StartVertex.Position).ToList();
        }

        private static string WriteTemporary(string text)
        {
            // A GUID name keeps temporary files from different tests apart.
            string path = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid() + ".xml");
            File.WriteAllText(path, text);
            return path;
        }
    }
}
