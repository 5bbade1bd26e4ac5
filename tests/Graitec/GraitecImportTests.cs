/*
 * Builds a GTC package in a temporary folder from a model.gtcx description and four .sat geometry
 * files, imports it with Program.Import and checks the resulting entities, their typed attributes,
 * the assembly and the grid. The package is built a second time from a copy of the description in
 * which the plate's relationship id names the beam's geometry. After each build the zip is
 * rewritten so that _rels/.rels is its first entry, and the import must still read it.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using TALLENEX.Applications.StruWalker;
using TALLENEX.Applications.StruWalker.Controls;
using TALLENEX.Applications.StruWalker.Controls.Importers;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using TALLENEX.Shared.Utility;
using Xunit;

namespace TALLENEX.Tests.Graitec
{
    public class GraitecImportTests
    {
        private static readonly string DataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Graitec");

        [Fact]
        public void GtcPackageImportsPartsBoltsWeldsAssemblyAndGrid()
        {
            // A fresh folder per run keeps repeated or parallel runs from sharing one package
            // file.
            string folder = Path.Combine(Path.GetTempPath(), "gtc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string package = Path.Combine(folder, "model.gtc");
            string[] names = { "beam", "plate", "bolt", "prep" };
            // Relationship ids, source files and in-package names line up by index: rIdBeam goes
            // with beam.sat, stored as Refs\beam.sat, and so on.
            Action<string> createPackage = gtcx =>
            {
                new GTCToGTCX().CreatePackage(gtcx, package, new[] { "rIdBeam", "rIdPlate", "rIdBolt", "rIdPrep" },
                                              names.Select(x => Path.Combine(DataFolder, x + ".sat")).ToArray(), "GTC",
                                              names.Select(x => @"Refs\" + x + ".sat").ToArray());
                // Reordering follows every build, so both packages that get imported have the
                // relationships entry first.
                PutPackageRelationshipsFirst(package);
            };
            createPackage(Path.Combine(DataFolder, "model.gtcx"));

            ImportResult result = Program.Import(package, false, false, false);

            Assert.Null(result.ErrorMessage);
            StruWalkerModel model = Assert.Single(result.Document.Models);
            Assert.Equal(StruWalkerModel.ModelSource.GraitecGTC, model.Source);
            // Face counts per entity, in import order, show which geometry each one received.
            Assert.Equal(new[] { 6, 6, 24, 8, 6 }, model.Entities.Select(x => ((BrepSolid)x.Body.SourceSolid).FaceList.Count()));
            Entity beam = model.Entities[0];
            Assert.True(((BrepSolid)beam.Body.SourceSolid).IsClosed);
            Assert.Equal(new Vector3(0, 0, 3000), beam.EntityTransform.Translation);
            // Attributes come back typed: lengths as Length read in millimetres, the bolt count as
            // int, marks as strings.
            Assert.Equal(3000, Attribute<Length>(beam, "Length").Millimeters, 6);
            Assert.Equal("Steel", Attribute<string>(beam, "Material Type"));
            Assert.Equal("P1", Attribute<string>(beam, "Mark"));
            Assert.Equal(4, Attribute<int>(model.Entities[2], "Bolt Quantity"));
            Assert.Equal(20, Attribute<Length>(model.Entities[2], "Diameter").Millimeters, 6);
            Assert.Equal(6, Attribute<Length>(model.Entities[3], "Thickness").Millimeters, 6);
            Assert.Equal(10, Attribute<Length>(model.Entities[4], "Width").Millimeters, 6);
            Assembly assembly = Assert.Single(model.Assemblies);
            // The assembly holds the first four entities in order; the fifth is not in it.
            Assert.Equal(model.Entities.Take(4), assembly.Entities);
            Assert.Equal("A1", Attribute<string>(assembly, "Mark"));
            Assert.Equal("Approved", Attribute<string>(assembly, "Approval Status"));
            Assert.Equal(new[] { "1", "2", "A" }, model.Grid.Lines.Select(x => x.Name));
            // Grid lines keep the file's order, and the third, A, starts at x = −1000.
            Assert.Equal(new Vector3(-1000, 0, 0), model.Grid.Lines[2].Start);

            // The plate links the beam's geometry file too: each part gets the whole solid.
            string shared = Path.Combine(folder, "shared.gtcx");
            File.WriteAllText(shared, File.ReadAllText(Path.Combine(DataFolder, "model.gtcx")).Replace("<Id>rIdPlate</Id>", "<Id>rIdBeam</Id>"));
            createPackage(shared);
            StruWalkerModel sharing = Assert.Single(Program.Import(package, false, false, false).Document.Models);
            Assert.Equal(new[] { 6, 6 }, sharing.Entities.Take(2).Select(x => ((BrepSolid)x.Body.SourceSolid).FaceList.Count()));
            Directory.Delete(folder, true);
        }

        private static T Attribute<T>(AbstractModelObject modelObject, string name)
        {
            T value;
            // The attribute name is passed as the failure message, so a missing attribute is
            // reported by name.
            Assert.True(modelObject.GetAttribute(name, out value), name);
            return value;
        }

        /// <summary>
        /// Rewrites the package with <c>_rels/.rels</c> as its first entry, so that its document part is not its first part.
        /// </summary>
        private static void PutPackageRelationshipsFirst(string package)
        {
            // The whole file is read into memory first, because File.Create below truncates the
            // same path for the rewritten archive.
            byte[] bytes = File.ReadAllBytes(package);
            using (ZipArchive source = new ZipArchive(new MemoryStream(bytes)))
            using (ZipArchive target = new ZipArchive(File.Create(package), ZipArchiveMode.Create))
            {
                // OrderBy on a bool key puts false first, so the entry named _rels/.rels, the only
                // one whose key is false, moves to the front. OrderBy is stable, so the other
                // entries keep their order.
                foreach (ZipArchiveEntry entry in source.Entries.OrderBy(x => x.FullName != "_rels/.rels"))
                {
                    using (Stream from = entry.Open())
                    using (Stream to = target.CreateEntry(entry.FullName).Open())
                    {
                        // Only entry names and contents are copied; every entry is recreated with
                        // the archive's default settings.
                        from.CopyTo(to);
                    }
                }
            }
        }
    }
}
