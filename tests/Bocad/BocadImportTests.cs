using System;
using System.IO;
using System.Linq;
using TALLENEX.Applications.StruWalker;
using TALLENEX.Applications.StruWalker.Controls;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using TALLENEX.Shared.ModelObjects.Utility;
using TALLENEX.Shared.Utility;
using TALLENEX.Tests.Westok;
using Xunit;

namespace TALLENEX.Tests.Bocad
{
    public class BocadImportTests
    {
        private static readonly string DataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Bocad");

        [Fact]
        public void BocadXmlSetsPartAndUserAttributesOnTheIfcPartsAddsTheAssemblyAndTheMissingBoltAndAttachesDrawingsAndCamFiles()
        {
            string folder = WriteExport("bocad-import");

            // The import starts from the XML; the IFC copied beside it supplies the parts.
            ImportResult result = Program.Import(Path.Combine(folder, "westok.xml"), false, false, false);

            Assert.Null(result.ErrorMessage);
            StruWalkerModel model = Assert.Single(result.Document.Models);
            Assert.Equal(StruWalkerModel.ModelSource.BOCAD, model.Source);
            Assert.Equal("westok", model.Name);
            Entity beam = model.Entities[0], otherBeam = model.Entities[1], plate = model.Entities[2], bolt = model.Entities[3];
            // Values are compared as boxed objects, so ID must be the int 1 and Main Part a bool,
            // not strings.
            Assert.Equal(new object[] { "B1", 1, true, "S355", "WESTOK600-0-0-0-300-0-0-0", "EXC2", "b1", "1", "L1", "Red" },
                         new[] { "Mark", "ID", "Main Part", "Grade", "Profile", "Execution Class", "GUID", "Phase", "Lot", "Paint" }.Select(x => Attribute(beam, x)));
            // Length is cast through its own type to double and compared to 9 decimal places.
            Assert.Equal(2400.0, (double)(Length)Attribute(beam, "Length"), 9);
            Assert.Equal(new object[] { "P1", 2, false }, new[] { "Mark", "ID", "Main Part" }.Select(x => Attribute(plate, x)));

            // Assemblies[0] comes from the IFC; Assemblies[1] is added from the XML.
            Assembly ifcAssembly = model.Assemblies[0], added = model.Assemblies[1];
            Assert.Equal(new[] { otherBeam }, ifcAssembly.Entities);
            Assert.Equal(new object[] { "A2", "a2" }, new[] { "Mark", "GUID" }.Select(x => Attribute(ifcAssembly, x)));
            Assert.Equal(new[] { beam, plate, bolt }, added.Entities);
            Assert.Equal(new object[] { "A1", "a1", "a1.pdf", "Approved" }, new[] { "Mark", "GUID", "Drawing", "Status" }.Select(x => Attribute(added, x)));

            Assert.Equal(new object[] { "bolt1", true, "8.8", 1 }, new[] { "GUID", "Field", "Grade", "Quantity" }.Select(x => Attribute(bolt, x)));
            Assert.Equal(20.0, (double)(Length)Attribute(bolt, "Diameter"), 9);
            Vector3[] points = ((BrepSolid)bolt.Body.SourceSolid).VertexList.Select(x => x.Position).ToArray();
            // The bolt spans 290–310 in X and 540–560 in Z, 20 each to match its diameter, and −60
            // to 60 in Y, 120 long. Rounding to 6 places absorbs floating-point noise.
            Assert.Equal(new[] { 290.0, -60.0, 540.0, 310.0, 60.0, 560.0 },
                         new[] { points.Min(p => p.X), points.Min(p => p.Y), points.Min(p => p.Z), points.Max(p => p.X), points.Max(p => p.Y), points.Max(p => p.Z) }.Select(x => Math.Round(x, 6)));

            DrawingFile drawing = Assert.Single(model.DrawingsContainer.DrawingFiles);
            Assert.Equal(DrawingFile.DrawingType.Assembly, drawing.Type);
            Assert.True(File.Exists(drawing.Path));
            // The beam's CAM file is named by its GUID "b1", and the plate's by its mark "P1". No
            // NC1 is written for otherBeam, so it has none.
            Assert.Equal(Path.Combine(folder, "CNC", "b1.nc1"), beam.GetCamFileName());
            Assert.Equal(Path.Combine(folder, "CNC", "P1.nc1"), plate.GetCamFileName());
            Assert.Null(otherBeam.GetCamFileName());
        }

        /// <summary>
        /// Writes the Bocad export of the data folder to a temporary folder, with the NC1 files of the Westok beam and its infill in CNC.
        /// </summary>
        /// <param name="name">the folder's name</param>
        /// <returns>the folder</returns>
        internal static string WriteExport(string name)
        {
            // The folder name is fixed, not unique; copies overwrite, so a rerun finds stale files
            // replaced.
            string folder = Path.Combine(Path.GetTempPath(), name);
            string cnc = Directory.CreateDirectory(Path.Combine(folder, "CNC")).FullName;
            Directory.CreateDirectory(Path.Combine(folder, "Drawings"));
            foreach (string file in new[] { "westok.xml", "westok.ifc", Path.Combine("Drawings", "A1.pdf") })
            {
                File.Copy(Path.Combine(DataFolder, file), Path.Combine(folder, file), true);
            }

            // The profile and the "2400.00" length given to the header match the beam's Profile
            // and Length asserted above.
            File.WriteAllText(Path.Combine(cnc, "b1.nc1"), string.Format(CellBeamTests.Header, "B1", "WESTOK600-0-0-0-300-0-0-0", "I", "2400.00", "600.00") + CellBeamTests.BeamNc1);
            File.WriteAllText(Path.Combine(cnc, "P1.nc1"), string.Format(CellBeamTests.Header, "P1", "PL10*400", "B", "400.00", "400.00") + CellBeamTests.InfillNc1);
            return folder;
        }

        private static object Attribute(AbstractModelObject modelObject, string name)
        {
            // Single throws when the attribute is absent or appears twice.
            return modelObject.Attributes.Single(x => x.Key.Name == name).Value;
        }
    }
}
