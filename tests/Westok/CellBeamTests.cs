/*
 * Tests the cell-beam pass: Program.RunCellBeams on a hand-built model and on an imported Bocad
 * export, and CellBeamExtractor directly on an NC1 file with an elongated cell. The hand-built
 * test writes NC1 text into a temp CNC folder, registers the files in the model's
 * CamFileContainer, and builds box-shaped parts and assemblies with AddPart and AddAssembly. The
 * run then sets Westok attributes on the main beam, writes a report to the given TextWriter and
 * points the beam at a rewritten NC1 file, which the tests read back with DstvData.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AC.DSTV;
using TALLENEX.Applications.StruWalker;
using TALLENEX.Applications.StruWalker.Controls;
using TALLENEX.Applications.StruWalker.Controls.Cell_Beam;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using Xunit;

namespace TALLENEX.Tests.Westok
{
    public class CellBeamTests
    {
        /// <summary>
        /// Shared NC1 header with five placeholders, which the tests fill through string.Format
        /// with a mark, a profile, a one-letter code and two numbers. Every other header line is
        /// the same in all the tests.
        /// </summary>
        internal const string Header = "ST\n  W1\n  D1\n  1\n  {0}\n  S355\n  1\n  {1}\n  {2}\n  {3}\n  {4}\n  200.00\n  15.00\n  10.00\n  0.00\n  90.00\n  2.00\n  0.00\n  0.00\n  0.00\n  0.00\n";

        /// <summary>
        /// A WESTOK600 beam 2400 long: web cells of R 200 at 600, 1200 and 1800, half-cells at both ends, and an infill plate
        /// (a 400 disc with a hole) welded into the middle cell; the model as the Bocad import leaves it, with the CNC files.
        /// </summary>
        internal const string BeamNc1 =
            "AK\n  v 0.00 0.00 0.00\n  v 2400.00 0.00 0.00\n  v 2400.00 100.00 200.00\n  v 2400.00 500.00 0.00\n  v 2400.00 600.00 0.00\n" +
            "  v 0.00 600.00 0.00\n  v 0.00 500.00 200.00\n  v 0.00 100.00 0.00\n  v 0.00 0.00 0.00\n" +
            "IK\n  v 400.00 300.00 200.00\n  v 800.00 300.00 200.00\n  v 400.00 300.00 0.00\n" +
            "IK\n  v 1000.00 300.00 200.00\n  v 1400.00 300.00 200.00\n  v 1000.00 300.00 0.00\n" +
            "IK\n  v 1600.00 300.00 200.00\n  v 2000.00 300.00 200.00\n  v 1600.00 300.00 0.00\nEN\n";

        /// <summary>
        /// The infill's outline and one hole entry. The hole position that the first test expects
        /// in the rewritten beam file is derived from this entry.
        /// </summary>
        internal const string InfillNc1 =
            "AK\n  v 0.00 200.00 200.00\n  v 400.00 200.00 200.00\n  v 0.00 200.00 0.00\nBO\n  v 100.00s 300.00 22.00 0.00\nEN\n";

        [Fact]
        public void WestokRunSetsCellAttributesAndRewritesTheNc1WithoutEndHalfCells()
        {
            // Uses a fixed temp path. CreateDirectory returns the folder if it already exists, and
            // WriteAllText overwrites files left from an earlier run.
            string cnc = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "westok-test", "CNC")).FullName;
            File.WriteAllText(Path.Combine(cnc, "b1.nc1"), string.Format(Header, "B1", "WESTOK600-0-0-0-250-0-0-0", "I", "2400.00", "600.00") + BeamNc1);
            File.WriteAllText(Path.Combine(cnc, "p1.nc1"), string.Format(Header, "P1", "PL10*400", "B", "400.00", "400.00") + InfillNc1);
            StruWalkerModel model = new StruWalkerModel(StruWalkerModel.ModelSource.BOCAD);
            model.CamFileContainer.AddCamFile(cnc, "b1.nc1");
            model.CamFileContainer.AddCamFile(cnc, "p1.nc1");
            // The beam box spans x 0 to 2400 and z 0 to 600. The infill spans x 1000 to 1400 and z
            // 100 to 500, so it sits over the middle cell centred at 1200. B2 is named with
            // b2.nc1, but that file is never written.
            Entity beam = AddPart(model, 1, "B1", "WESTOK600-0-0-0-250-0-0-0", true, "b1.nc1", new Vector3(0, -100, 0), new Vector3(2400, 100, 600));
            Entity infill = AddPart(model, 2, "P1", "PL10*400", false, "p1.nc1", new Vector3(1000, -5, 100), new Vector3(1400, 5, 500));
            Entity unmachined = AddPart(model, 3, "B2", "WESTOK600-0-0-0-300-0-0-0", true, "b2.nc1", new Vector3(0, 1000, 0), new Vector3(2400, 1200, 600));
            // The infill shares the beam's assembly, and the unmachined beam gets an assembly of
            // its own.
            AddAssembly(model, beam, infill);
            AddAssembly(model, unmachined);
            StruWalkerDocument document = new StruWalkerDocument();
            document.AddModel(model);
            StringWriter output = new StringWriter();

            Program.RunCellBeams(document, output);

            // The expected values agree with each other: 350 + 250 = 600 for the height, 2 × 200 =
            // 400 for the cell diameter, and the cell centres at 300 give 300 − 250 = 50 for the
            // offset. The pitch and the distance to the first cell are both 600, the spacing of
            // the cells at 600, 1200 and 1800.
            var expected = new Dictionary<string, float>
            {
                { "Westok Height", 600 }, { "Westok Cell Diameter", 400 }, { "Westok Cell Pitch", 600 }, { "Westok Cell Offset", 50 },
                { "Westok Top Tee Height", 350 }, { "Westok Bottom Tee Height", 250 }, { "Westok Distance to First Cell", 600 }
            };
            foreach (KeyValuePair<string, float> attribute in expected)
            {
                float value;
                Assert.True(beam.GetAttribute(attribute.Key, out value), attribute.Key);
                Assert.Equal(attribute.Value, value, 3);
            }

            List<int> longCells;
            Dictionary<int, InfillType> infills;
            bool valid;
            // The list of long cells must be empty. The middle of the three cells is the one keyed
            // 2 in the infill map.
            Assert.True(beam.GetAttribute("Westok LongCells", out longCells) && longCells.Count == 0);
            Assert.True(beam.GetAttribute("Westok Infills", out infills));
            Assert.Equal(InfillType.Full, Assert.Single(infills, x => x.Key == 2).Value);
            Assert.True(beam.GetAttribute("Westok Beam Valid", out valid) && valid);

            string rewritten = beam.GetCamFileName();
            // The rewritten file lives in a different folder, so the input file in the CNC folder
            // is left as written.
            Assert.NotEqual(cnc, Path.GetDirectoryName(rewritten));
            DstvData data = DstvData.Read(rewritten);
            DstvContour web = Assert.Single(data.ExternalContours);
            // The web outline keeps nine points but carries no radius at any of them, so the
            // rewrite leaves no arcs for the end half-cells.
            Assert.All(web.ContourPoints, x => Assert.Equal(0.0, x.Radius));
            Assert.Equal(9, web.ContourPoints.Count);
            Assert.Equal(3, data.InternalContours.Count);
            DstvHole hole = Assert.Single(data.Holes);
            // The expected position is the infill box's low corner (x 1000, z 100) plus the hole
            // entry's 100 and 300, giving 1100 and 400, with the diameter of 22 unchanged.
            Assert.Equal(new[] { 1100.0, 400.0, 22.0 }, new[] { hole.X, hole.Y, hole.Diameter });
            // Carriage returns are removed so the check works with either line ending.
            Assert.Contains("Westok beam B2 (WESTOK600-0-0-0-300-0-0-0):\n  skipped: no NC1 file", output.ToString().Replace("\r", ""));
            // A skipped beam gets no Westok attributes at all.
            Assert.False(unmachined.GetAttribute("Westok Height", out float unused));
        }

        [Fact]
        public void WestokRunOnABocadExportSetsTheCellAttributesRewritesTheNc1AndSkipsTheBeamWithoutOne()
        {
            string folder = TALLENEX.Tests.Bocad.BocadImportTests.WriteExport("bocad-westok");
            ImportResult result = Program.Import(Path.Combine(folder, "westok.xml"), false, false, false);
            StringWriter output = new StringWriter();

            Program.RunCellBeams(result.Document, output);

            string text = output.ToString().Replace("\r", "");
            Assert.Contains("Westok beam B2 (WESTOK600-0-0-0-300-0-0-0):\n  skipped: no NC1 file", text);
            // Each report line is indented by two spaces, starts with "Westok " and ends with a
            // newline.
            foreach (string line in new[] { "Height: 600", "Cell Diameter: 400", "Cell Pitch: 600", "Top Tee Height: 300", "Bottom Tee Height: 300", "Infills: [[2, Full]]" })
            {
                Assert.Contains("  Westok " + line + "\n", text);
            }

            // After the run, the first entity's cam file name points at the rewritten NC1 file.
            DstvData data = DstvData.Read(result.Document.Models[0].Entities[0].GetCamFileName());
            Assert.All(Assert.Single(data.ExternalContours).ContourPoints, x => Assert.Equal(0.0, x.Radius));
            Assert.Equal(new[] { 1100.0, 400.0 }, new[] { Assert.Single(data.Holes).X, data.Holes[0].Y });
        }

        [Fact]
        public void ElongatedCellWithSplitEndArcsCountsAsTwoCellsAndALongCell()
        {
            string path = Path.Combine(Path.GetTempPath(), "westok-long.nc1");
            // Three internal contours: full cells centred at 600 and 2400, and one long cell from
            // 1000 to 2000 whose rounded ends are centred at 1200 and 1800.
            File.WriteAllText(path, string.Format(Header, "B3", "WESTOK600-0-0-0-300-0-0-0", "I", "3000.00", "600.00") +
                "** cells at 600 and 2400, a long cell from 1200 to 1800 written counter-clockwise from its leftmost point\n" +
                "IK\n  v400.00 300.00 -200.00\n  800.00 300.00 -200.00\n  400.00 300.00 0.00\n" +
                "IK\n  v 1000.00 300.00 -200.00\n  v 1200.00 100.00 0.00\n  v 1800.00 100.00 -200.00\n  v 1800.00 500.00 0.00\n" +
                "  v 1200.00 500.00 -200.00\n  v 1000.00 300.00 0.00\n" +
                "IK\n  v 2200.00 300.00 -200.00\n  v 2600.00 300.00 -200.00\n  v 2200.00 300.00 0.00\nEN\n");
            CellBeamExtractor extractor = new CellBeamExtractor(DstvDataExtensions.GetDstvData(path));
            CellBeamExtractor.CellProperties cells;
            CellBeamExtractor.BeamProperties beam;

            Assert.True(extractor.GetParametersNoInfills(out cells, out beam));

            // The radius of 200 comes from the 400-wide cells. The pitch and the distance to the
            // first cell are both 600, and the offset is 0 because the cell centres sit at 300,
            // half of the 600 height.
            Assert.Equal(new[] { 200.0, 600.0, 600.0, 0.0 }, new[] { cells.cellRadius, cells.pitch, cells.distanceToFirstCell, cells.offset });
            // The long cell's two end centres, 1200 and 1800, are 600 apart, equal to the pitch,
            // so they count as two ordered cells between 600 and 2400.
            Assert.Equal(new[] { 600.0, 1200.0, 1800.0, 2400.0 }, extractor.GetOrderedCells(200, extractor.dstvData.InternalContours).Select(x => x.Centre.X));
            // Only the long cell is reported, by the centre of its left end.
            Assert.Equal(new[] { 1200.0 }, extractor.LongCellsStartPosition(extractor.dstvData.InternalContours, 200));
        }

        private static Entity AddPart(StruWalkerModel model, int id, string mark, string profile, bool main, string camFile, Vector3 low, Vector3 high)
        {
            // Bit 0 of i picks X, bit 1 picks Y and bit 2 picks Z from the high corner. For
            // example, 5 (binary 101) gives high X, low Y and high Z, so 0 is the low corner and 7
            // the high one.
            List<Vector3> corners = Enumerable.Range(0, 8).Select(i => new Vector3((i & 1) == 0 ? low.X : high.X, (i & 2) == 0 ? low.Y : high.Y,
                                                                                  (i & 4) == 0 ? low.Z : high.Z)).ToList();
            // Six quads, one for each side of the box, given by corner index.
            List<List<int>> faces = new List<List<int>>
            {
                new List<int> { 0, 2, 3, 1 }, new List<int> { 4, 5, 7, 6 }, new List<int> { 0, 1, 5, 4 },
                new List<int> { 2, 6, 7, 3 }, new List<int> { 0, 4, 6, 2 }, new List<int> { 1, 3, 7, 5 }
            };
            // With the identity matrix, the box coordinates are also the model coordinates.
            Entity entity = new Entity(model, new Body(model, new FacetedSolid(corners, faces)), Matrix4.Identity);
            entity.SetAttribute("ID", id);
            entity.SetAttribute("Mark", mark);
            entity.SetAttribute("Profile", profile);
            entity.SetAttribute("Main Part", main);
            // CamFile is set on the body, not on the entity.
            entity.Body.SetAttribute("CamFile", camFile);
            model.AddEntity(entity);
            return entity;
        }

        private static void AddAssembly(StruWalkerModel model, params Entity[] entities)
        {
            Assembly assembly = new Assembly(model);
            foreach (Entity entity in entities)
            {
                assembly.AddEntity(entity);
            }

            // The assembly is registered with the model only after all its entities are added.
            model.AddAssembly(assembly);
        }
    }
}
