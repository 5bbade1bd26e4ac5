using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using TALLENEX.Applications.StruWalker;
using TALLENEX.Applications.StruWalker.Controls;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using Xunit;

namespace TALLENEX.Tests.Bswx
{
    public class BswxTests
    {
        private static readonly string DataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

        /// <summary>The parts of the export: ID, colour, corner and size of its box.</summary>
        private static readonly (string Id, Color Colour, Vector3 Corner, Vector3 Size)[] Parts =
        {
            ("100", Color.Red, new Vector3(0, 0, 0), new Vector3(6000, 200, 190)),
            ("101", Color.Lime, new Vector3(0, 1000, 0), new Vector3(4000, 200, 190)),
            ("102", Color.Blue, new Vector3(6000, 0, 0), new Vector3(15, 200, 300))
        };

        [Fact]
        public void ExportXmlBecomesABswxThatStruWalkerImports()
        {
            string bswx = ConvertToBswx(WriteExport());

            ImportResult result = Program.Import(bswx, false, false, false);

            Assert.Null(result.ErrorMessage);
            StruWalkerModel model = Assert.Single(result.Document.Models);
            Assert.Equal("model", model.Name);
            Assert.Equal(Parts.Length, model.Entities.Count);
            for (int i = 0; i < Parts.Length; i++)
            {
                Entity entity = model.Entities[i];
                BrepSolid solid = Assert.IsType<BrepSolid>(entity.Body.SourceSolid);
                Assert.True(solid.IsClosed);
                Assert.Equal(6, solid.FaceList.Count());
                Box box = new Box();
                solid.VertexList.ToList().ForEach(x => box.Expand(x.Position));
                Assert.Equal(Parts[i].Corner, box.MinPoint);
                Assert.Equal(Parts[i].Size, box.Size);
                Assert.Equal(Parts[i].Colour.ToArgb(), entity.DisplayColor.ToArgb());
                string id;
                Assert.True(entity.GetAttribute("ID", out id));
                Assert.Equal(Parts[i].Id, id);
            }

            string loadNumber;
            Assert.True(model.Entities[0].GetAttribute("Load_Number", out loadNumber));
            Assert.Equal("L7", loadNumber);
            Assert.Equal("Load Number", model.GetAttributeDefinition("Load_Number").Name);
            Assembly assembly = Assert.Single(model.Assemblies);
            Assert.Equal(model.Entities, assembly.Entities);
            string mark;
            Assert.True(assembly.GetAttribute("Mark", out mark));
            Assert.Equal("B1", mark);
        }

        [Fact]
        public void BswxEntitiesGoBackAsXmlEntityElementsWithEveryAttribute()
        {
            string bswx = ConvertToBswx(WriteExport());
            string xml = Path.ChangeExtension(bswx, ".back.xml");

            Assert.Equal(0, BIMREVIEW.AS.Program.Main(new[] { xml, bswx, "false" }));

            XElement[] entities = XElement.Parse(File.ReadAllText(xml)).Descendants("Entity").ToArray();
            Assert.Equal(Parts.Select(x => x.Id), entities.Select(x => (string)x.Attribute("ID")));
            Assert.Equal(new[] { "0", "0", "0" }, entities.Select(x => (string)x.Attribute("ParentAssemblyIndex")));
            Assert.Equal("L7", (string)entities[0].Attribute("Load_Number"));
            Assert.Equal("", (string)entities[1].Attribute("Load_Number"));
            Assert.Equal("0.123", (string)entities[2].Attribute("Area"));
        }

        [Fact]
        public void AWrittenDocumentReadsBackWholeThroughTheStart()
        {
            StruWalkerModel model = new StruWalkerModel(StruWalkerModel.ModelSource.IFC) { Name = "frame", Identifier = "id-1" };
            model.ModelTransform = Matrix4.TranslationMatrix(new Vector3(1, 2, 3));
            AttributeDefinition notes = model.AddUserAttributeDefinition("Notes", typeof(string));
            FacetedSolid tetra = new FacetedSolid(new[] { Vector3.Zero, Vector3.XAxis, Vector3.YAxis, Vector3.ZAxis }.ToList(),
                                                  new[] { new[] { 0, 2, 1 }.ToList(), new[] { 0, 1, 3 }.ToList(), new[] { 0, 3, 2 }.ToList(), new[] { 1, 2, 3 }.ToList() }.ToList(),
                                                  new[] { new[] { 0, 3 }.ToList() }.ToList());
            Body bolt = new Body(model, tetra);
            bolt.SetAttribute("BodyType", Body.BodyType.Bolt);
            Face profile;
            Construct.MakeRectangleHollowFace(Vector3.Zero, 100, 50, 10, out profile);
            BrepSolid tube;
            Sweep.SweepFace(profile, new Vector3(0, 0, 300), out tube);
            Entity member = new Entity(model, new Body(model, tube), Matrix4.TranslationMatrix(new Vector3(0, 0, 1000)), Color.FromArgb(128, 10, 20, 30));
            member.SetAttribute("Weight", 12.5);
            member.Attributes[notes] = "checked";
            FileListAttribute files = new FileListAttribute { "a.pdf", "b.nc1" };
            member.SetAttribute("FileAttachments", files);
            model.AddEntity(member);
            model.AddEntity(new Entity(model, bolt, Matrix4.Identity, Color.Yellow) { ParentEntity = member });
            model.AddEntity(new Entity(model, bolt, Matrix4.TranslationMatrix(Vector3.XAxis), Color.Yellow) { ParentEntity = member, DisplayColor = Color.Red });
            Assembly outer = new Assembly(model);
            outer.AddEntity(member);
            Assembly inner = new Assembly(model) { ParentAssembly = outer };
            inner.AddEntity(model.Entities[1]);
            inner.AddEntity(model.Entities[2]);
            inner.SetAttribute("Mark", "A1");
            model.AddAssembly(outer);
            model.AddAssembly(inner);
            model.Grid.GridLevels["Level 1"] = 3000;
            model.Grid.CurrentLevel = 3000;
            model.Grid.AddGridLine("A", Vector3.Zero, new Vector3(0, 10000, 0));
            model.Clashes.Add(new StruWalkerClash(StruWalkerClash.ClashType.Soft, new Vector3(1, 2, 3)));
            model.Annotations.Add("note");
            StruWalkerDocument document = new StruWalkerDocument();
            document.AddModel(model);
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bswx");
            document.SerializeToFile(path);

            ImportResult result = Program.Import(path, false, false, false);

            Assert.Null(result.ErrorMessage);
            StruWalkerModel read = Assert.Single(result.Document.Models);
            Assert.Equal(("frame", "id-1", StruWalkerModel.ModelSource.IFC), (read.Name, read.Identifier, read.Source));
            Assert.Equal(new Vector3(1, 2, 3), read.ModelTransform.Translation);
            Entity[] entities = read.Entities.ToArray();
            BrepSolid readTube = Assert.IsType<BrepSolid>(entities[0].Body.SourceSolid);
            Assert.True(readTube.IsClosed);
            Assert.Equal(10, readTube.FaceList.Count());
            Assert.Equal(new Vector3(0, 0, 1000), entities[0].EntityTransform.Translation);
            Assert.Equal(Color.FromArgb(128, 10, 20, 30).ToArgb(), entities[0].InitialColor.ToArgb());
            double weight;
            FileListAttribute readFiles;
            Body.BodyType bodyType;
            Assert.True(entities[0].GetAttribute("Weight", out weight));
            Assert.Equal(12.5, weight);
            Assert.Equal("checked", entities[0].Attributes[read.GetAttributeDefinitionByName("Notes")]);
            Assert.True(entities[0].GetAttribute("FileAttachments", out readFiles));
            Assert.Equal(files, readFiles);
            Assert.Same(entities[1].Body, entities[2].Body);
            FacetedSolid readTetra = Assert.IsType<FacetedSolid>(entities[1].Body.SourceSolid);
            Assert.Equal(tetra.Vertices, readTetra.Vertices);
            Assert.Equal(tetra.Faces, readTetra.Faces);
            Assert.Equal(tetra.EdgeSections, readTetra.EdgeSections);
            Assert.True(entities[1].Body.GetAttribute("BodyType", out bodyType));
            Assert.Equal(Body.BodyType.Bolt, bodyType);
            Assert.Same(entities[0], entities[2].ParentEntity);
            Assert.Equal(Color.Yellow.ToArgb(), entities[2].InitialColor.ToArgb());
            Assert.Equal(Color.Red.ToArgb(), entities[2].DisplayColor.ToArgb());
            Assert.Same(read.Assemblies[0], read.Assemblies[1].ParentAssembly);
            Assert.Equal(new[] { entities[1], entities[2] }, read.Assemblies[1].Entities);
            string mark;
            Assert.True(read.Assemblies[1].GetAttribute("Mark", out mark));
            Assert.Equal("A1", mark);
            Assert.Equal(3000, read.Grid.GridLevels["Level 1"]);
            Assert.Equal(3000, read.Grid.CurrentLevel);
            Assert.Equal(("A", new Vector3(0, 10000, 0)), (read.Grid.Lines.Single().Name, read.Grid.Lines.Single().End));
            Assert.Equal((StruWalkerClash.ClashType.Soft, new Vector3(1, 2, 3)), (read.Clashes.Single().Type, read.Clashes.Single().Location));
            Assert.Equal("note", read.Annotations.Single());
        }

        [Fact]
        public void MissingOrUnreadableInputsEndInAnErrorMessage()
        {
            string folder = Path.GetDirectoryName(WriteExport());
            string missing = Path.Combine(folder, "missing.xml");
            string notADocument = Path.Combine(folder, "plain.bswx");
            File.WriteAllText(notADocument, "<Model />");
            TextWriter standardError = Console.Error;
            StringWriter errors = new StringWriter();
            Console.SetError(errors);
            try
            {
                Assert.Equal(1, BIMREVIEW.AS.Program.Main(new[] { missing, Path.Combine(folder, "out.bswx"), "true" }));
                Assert.Equal(1, BIMREVIEW.AS.Program.Main(new[] { Path.Combine(folder, "out.xml"), Path.Combine(folder, "missing.bswx"), "false" }));
                Assert.Equal(2, BIMREVIEW.AS.Program.Main(new[] { missing }));
            }
            finally
            {
                Console.SetError(standardError);
            }

            Assert.Contains("missing.xml", errors.ToString());
            Assert.Contains("missing.bswx", errors.ToString());
            Assert.False(File.Exists(Path.Combine(folder, "out.bswx")));
            Assert.Contains("not a BIMReview document", Program.Import(notADocument, false, false, false).ErrorMessage);
        }

        private static string ConvertToBswx(string xml)
        {
            string bswx = Path.ChangeExtension(xml, ".bswx");
            Assert.Equal(0, BIMREVIEW.AS.Program.Main(new[] { xml, bswx, "true" }));
            return bswx;
        }

        /// <summary>
        /// Writes, in a new folder, the plug-in's export of two beams and a plate, each a box in &lt;ID&gt;.sat, in one assembly.
        /// </summary>
        private static string WriteExport()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            string[] box = File.ReadAllLines(Path.Combine(DataFolder, "box.sat"));
            XElement model = new XElement("StruWalkerModel", new XAttribute("Name", "model"));
            foreach (var part in Parts)
            {
                // box.sat is 2 x 1 x 0.5 from the origin: its points and plane roots are moved onto the part's box.
                double[] corner = { part.Corner.X, part.Corner.Y, part.Corner.Z };
                double[] scale = { part.Size.X / 2, part.Size.Y, part.Size.Z / 0.5 };
                File.WriteAllLines(Path.Combine(folder, part.Id + ".sat"), box.Select(line =>
                {
                    string[] words = line.Split(' ');
                    for (int i = 0; words.Length > 5 && (words[1] == "point" || words[1] == "plane-surface") && i < 3; i++)
                    {
                        words[3 + i] = (corner[i] + scale[i] * double.Parse(words[3 + i], CultureInfo.InvariantCulture)).ToString(CultureInfo.InvariantCulture);
                    }

                    return string.Join(" ", words);
                }));
                model.Add(new XElement("Entity", new XAttribute("Color", part.Colour.ToArgb()), new XAttribute("ID", part.Id), new XAttribute("Assembly", "B1"),
                                       new XAttribute("Role", part.Id == "102" ? "Plate" : "Beam"), part.Id == "100" ? new XAttribute("Load_Number", "L7") : null,
                                       part.Id == "102" ? new XAttribute("Area", "0.123") : null));
            }

            model.Add(new XElement("Assembly", new XAttribute("ID", "100"), new XAttribute("Mark", "B1"), new XAttribute("EntityIDs", "100,101,102")));
            string path = Path.Combine(folder, "model.xml");
            new XElement("StruWalkerDocument", new XAttribute("DocumentFileVersion", 16), model).Save(path);
            return path;
        }
    }
}
