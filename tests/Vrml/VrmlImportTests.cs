/*
 * Tests the VRML import end to end by calling Program.Import on job_ctv.wrl and checking the
 * single model it returns. The first test reads the file from the test output's Data/Vrml folder
 * and expects typed parts with attributes, one assembly, a named grid and a plate with a bore
 * through it. The second copies only the .wrl into an empty temp folder and expects the geometry
 * without attributes, without an assembly and with an undrilled plate.
 */
using System.IO;
using System.Linq;
using TALLENEX.Applications.StruWalker;
using TALLENEX.Applications.StruWalker.Controls;
using TALLENEX.Shared.Geometry.SolidModel;
using TALLENEX.Shared.Utility;
using Xunit;

namespace TALLENEX.Tests.Vrml
{
    public class VrmlImportTests
    {
        /// <summary>
        /// Resolved against the app domain base directory, so the data file must be copied into the
        /// test output folder.
        /// </summary>
        private static readonly string WrlPath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Data", "Vrml", "job_ctv.wrl");

        [Fact]
        public void WrlWithItsReportImportsPartsBoltsWeldsAssemblyGridAndDrillsTheHolesIntoThePlate()
        {
            ImportResult result = Program.Import(WrlPath, false, false, false);

            Assert.Null(result.ErrorMessage);
            StruWalkerModel model = Assert.Single(result.Document.Models);
            Assert.Equal("job", model.Name);
            // Fixes the entity order, which the indexes 0 to 3 below depend on.
            Assert.Equal("Member Bolt Weld Plate", string.Join(" ", model.Entities.Select(x => { Body.BodyType type; x.GetAttribute("BodyType", out type); return type; })));
            string size;
            Assert.True(model.Entities[0].GetAttribute("Size", out size));
            Assert.Equal("W12X26", size);
            Length diameter;
            Assert.True(model.Entities[1].GetAttribute("Diameter", out diameter));
            // Lengths are compared in millimetres to six decimal places.
            Assert.Equal(19.05, diameter.Millimeters, 6);
            Length width;
            Assert.True(model.Entities[2].GetAttribute("Width", out width));
            Assert.Equal(6.35, width.Millimeters, 6);

            // The plate has a bore of planar faces from face to face, and the two hole faces are gone.
            BrepSolid plate = Assert.IsType<BrepSolid>(model.Entities[3].Body.SourceSolid);
            // A closed solid after drilling means the bore faces join the two plate faces with no
            // gap.
            Assert.True(plate.IsClosed);
            Assert.Equal(6 + 16, plate.FaceList.Count());
            Length thickness;
            Assert.True(model.Entities[3].GetAttribute("Thick", out thickness));
            Assert.Equal(12.7, thickness.Millimeters, 6);

            Assembly assembly = Assert.Single(model.Assemblies);
            // The assembly must hold every model entity, in the same order.
            Assert.Equal(model.Entities, assembly.Entities);
            string mark;
            Assert.True(assembly.GetAttribute("Assembly Mark", out mark));
            Assert.Equal("A1", mark);
            // Grid line names are compared in order.
            Assert.Equal(new[] { "A", "1" }, model.Grid.Lines.Select(x => x.Name));
        }

        [Fact]
        public void WrlWithoutReportImportsItsGeometryOnly()
        {
            // A random folder name puts the copy in an empty folder, so none of the files stored
            // beside the original are next to it.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "job_ctv.wrl");
            File.Copy(WrlPath, path);
            try
            {
                ImportResult result = Program.Import(path, false, false, false);

                Assert.Null(result.ErrorMessage);
                StruWalkerModel model = Assert.Single(result.Document.Models);
                // Here the model has six entities, where the first test has four.
                Assert.Equal(6, model.Entities.Count);
                Assert.Empty(model.Assemblies);
                Assert.Equal(2, model.Grid.Lines.Count());
                // Six faces is a plain box, so no hole was drilled.
                Assert.Equal(6, ((BrepSolid)model.Entities[3].Body.SourceSolid).FaceList.Count());
                string size;
                Assert.False(model.Entities[0].GetAttribute("Size", out size));
            }
            finally
            {
                // Runs in finally and deletes recursively, so the folder is removed even when an
                // assert fails.
                Directory.Delete(folder, true);
            }
        }
    }
}
