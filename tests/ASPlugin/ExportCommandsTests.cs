/*
 * The tests copy the model into a fresh folder and run DialogAnswerer.exe under mono, with answers
 * for the dialogs and the host's model and command. The printed lines are checked two ways: Shown
 * keeps the dialog and message lines in their order, and Part picks the single line for one part
 * handle. Export tests then read the written .bswx back through Program.Import and check its
 * entities, solid, attributes and assemblies. Each test copies its own model before running, so
 * the runs never share a folder or a .bswx.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using TALLENEX.Applications.StruWalker;
using TALLENEX.Applications.StruWalker.Controls;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using Xunit;

namespace TALLENEX.Tests.ASPlugin
{
    /// <summary>
    /// The BIMReview commands of the Advance Steel plug-in, run by HostExample.exe on tests/Data/ASPlugin/model.xml in the
    /// stand-in host, with their dialogs answered by DialogAnswerer.exe.
    /// </summary>
    public class ExportCommandsTests
    {
        /// <summary>
        /// Both executables and the Data folder are found here, so the tests need them copied
        /// beside the test assembly.
        /// </summary>
        private static readonly string BinFolder = AppDomain.CurrentDomain.BaseDirectory;

        [Fact]
        public void ExportAllWritesEveryPartWithItsBoxAndTheAssembliesToTheBswx()
        {
            string model = CopyModel();
            string bswx = Path.ChangeExtension(model, ".bswx");

            List<string> output = Run(model, "EXPORTBIMREVIEWALL", "file=" + bswx);

            // The exact sequence is compared, so any extra dialog or message fails the test, as
            // does a different order.
            Assert.Equal(new[] { "Dialog: BIMREVIEW Export", "Dialog: Save As", "Message: The export is complete." }, Shown(output));
            StruWalkerModel read = Import(bswx);
            Assert.Equal(new[] { "1A", "1B", "1C", "1D" }, read.Entities.Select(x => Attribute(x, "ID")));
            // Index 2 is "1C", following the ID order asserted just above.
            Entity plate = read.Entities[2];
            BrepSolid solid = Assert.IsType<BrepSolid>(plate.Body.SourceSolid);
            Assert.True(solid.IsClosed);
            Assert.Equal(6, solid.FaceList.Count());
            Box box = new Box();
            solid.VertexList.ToList().ForEach(x => box.Expand(x.Position));
            // The box is built from the solid's vertices, so a minimum of (6000, 0, 0) and a size
            // of (15, 200, 300) put the far corner at (6015, 200, 300).
            Assert.Equal((new Vector3(6000, 0, 0), new Vector3(15, 200, 300)), (box.MinPoint, box.Size));
            Assert.Equal(("0.06", "End plate", "PL15"), (Attribute(plate, "Area"), Attribute(plate, "UserAttribute1"), Attribute(plate, "SectionSize")));
            Assert.Equal(("North frame", "253.2", "True"), (Attribute(read.Entities[0], "UserAttribute1"), Attribute(read.Entities[0], "Weight"), Attribute(read.Entities[0], "IsMainPart")));
            Assert.Equal(("BOLT20X60-ISO 4014-8.8_SITE", "4"), (Attribute(read.Entities[3], "Assembly"), Attribute(read.Entities[3], "BoltCount")));
            Assert.Equal(new[] { "B1", "BOLT20X60-ISO 4014-8.8_SITE" }, read.Assemblies.Select(x => Attribute(x, "Mark")));
            // The first assembly must hold the first three entities in this order, which leaves
            // the bolt entity 1D only in the second assembly.
            Assert.Equal(read.Entities.Take(3), read.Assemblies[0].Entities);
        }

        [Fact]
        public void ExportSelectedWithSelectedObjectsOnlyWritesThePickedBeamWithoutTheRestOfItsAssembly()
        {
            string model = CopyModel();
            string bswx = Path.ChangeExtension(model, ".bswx");

            List<string> output = Run(model, "EXPORTBIMREVIEWSELECTED", "file=" + bswx, "check=ExcludeBolts", "check=SelectedObjectsOnly");

            // The prompt is third and completion fourth, so two dialogs must come before them.
            Assert.StartsWith("Message: Click the objects", Shown(output)[2]);
            Assert.Equal("Message: The export is complete.", Shown(output)[3]);
            StruWalkerModel read = Import(bswx);
            Assert.Equal(new[] { "1B" }, read.Entities.Select(x => Attribute(x, "ID")));
            // Even through assemblies, no other member of the beam's assembly may appear.
            Assert.DoesNotContain(read.Assemblies.SelectMany(x => x.Entities), x => Attribute(x, "ID") != "1B");
        }

        [Fact]
        public void ImportWritesTheMappedAttributesOntoThePartsOfTheirIds()
        {
            string model = CopyModel();
            string bswx = Path.ChangeExtension(model, ".bswx");
            // A prior export gives a .bswx whose IDs match the model's parts; its output is not
            // checked.
            Run(model, "EXPORTBIMREVIEWALL", "file=" + bswx);

            // Each map answer is split at ':' by the answerer, and Run quotes every argument, so
            // field names with spaces reach it whole.
            List<string> output = Run(model, "IMPORTBIMREVIEW", "file=" + bswx, "map=Advance Steel ID:ID", "map=Heat Number:UserAttribute1", "map=User Attribute 3:Grade");

            Assert.Equal(new[] { "Dialog: Open", "Dialog: BIMREVIEW Import: map the attributes", "Message: The import is complete." }, Shown(output));
            // These values are the ones the export wrote, for example 1A's UserAttribute1 "North
            // frame", which is read back into Heat Number.
            Assert.Contains("HeatNumber=North frame", Part(output, "1A"));
            Assert.Contains("UserAttribute3=S355JR", Part(output, "1A"));
            Assert.Contains("HeatNumber=End plate", Part(output, "1C"));
            Assert.Contains("UserAttribute3=8.8", Part(output, "1D"));
            Assert.DoesNotContain("HeatNumber", Part(output, "1D"));
        }

        [Fact]
        public void CancellingTheFileDialogEndsTheCommandSilently()
        {
            string model = CopyModel();

            // With no file= answer the file dialog is cancelled; Run still asserts exit code 0, so
            // a silent end must not fail the process.
            Assert.Equal(new[] { "Dialog: BIMREVIEW Export", "Dialog: Save As" }, Shown(Run(model, "EXPORTBIMREVIEWALL")));
            Assert.Equal(new[] { "Dialog: Open" }, Shown(Run(model, "IMPORTBIMREVIEW")));
            // The check only holds because CopyModel gave this test an empty folder of its own.
            Assert.Empty(Directory.GetFiles(Path.GetDirectoryName(model), "*.bswx"));
        }

        /// <summary>
        /// Copies the model into a new folder (the BOM run writes beside it).
        /// </summary>
        internal static string CopyModel()
        {
            // A GUID folder keeps runs apart; nothing here deletes it afterwards.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "model.xml");
            File.Copy(Path.Combine(BinFolder, "Data", "ASPlugin", "model.xml"), path);
            return path;
        }

        /// <summary>
        /// Runs HostExample.exe MODEL COMMAND with the dialogs answered, and gives the lines it printed.
        /// </summary>
        internal static List<string> Run(string model, string command, params string[] answers)
        {
            // Every argument is wrapped in double quotes, and "--" splits the answers from the
            // host's model and command; the working directory is the model's folder.
            ProcessStartInfo start = new ProcessStartInfo("mono", string.Join(" ", new[] { Path.Combine(BinFolder, "DialogAnswerer.exe") }.Concat(answers).Concat(new[] { "--", model, command }).Select(x => "\"" + x + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = Path.GetDirectoryName(model)
            };
            using (Process process = Process.Start(start))
            {
                // All output is read before WaitForExit, so the child cannot block on a full pipe.
                // Splitting on '\n' and trimming '\r' accepts either line ending, and blank lines
                // are dropped.
                List<string> lines = process.StandardOutput.ReadToEnd().Split('\n').Select(x => x.TrimEnd('\r')).Where(x => x.Length > 0).ToList();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
                return lines;
            }
        }

        /// <summary>
        /// Gets the dialogs and messages shown, in their order.
        /// </summary>
        private static List<string> Shown(List<string> output)
        {
            return output.Where(x => x.StartsWith("Dialog: ") || x.StartsWith("Message: ")).ToList();
        }

        private static string Part(List<string> output, string handle)
        {
            // Single throws when no line, or more than one, contains " HANDLE: ".
            return output.Single(x => x.Contains(" " + handle + ": "));
        }

        private static StruWalkerModel Import(string bswx)
        {
            ImportResult result = Program.Import(bswx, false, false, false);
            Assert.Null(result.ErrorMessage);
            // The document must hold exactly one model, else the assertion fails.
            return Assert.Single(result.Document.Models);
        }

        private static string Attribute(AbstractModelObject item, string key)
        {
            string value;
            // A missing attribute gives null, so the tuple comparisons fail with a visible null
            // rather than throwing.
            return item.GetAttribute(key, out value) ? value : null;
        }
    }
}
