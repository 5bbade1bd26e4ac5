/*
 * Checks the IFC import at two levels. Most tests run the whole import through Program.Import on
 * the frame files in Data/Ifc, or on copies of them edited as text. They then assert the entity
 * order, closed BrepSolid bodies, model-space extents, typed attribute values, profiles and
 * assemblies. The other tests write small STEP files to the temp folder with WriteIfc and import
 * or parse them. One of these calls StepImport.ReadStepFile directly and collects the messages it
 * reports through the static progress event. The helpers at the end read attributes by name and
 * compute world-space vertices and extents from BrepSolid bodies.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using StruMIS.BIMReview.Interop.IFC;
using StruMIS.BIMReview.Interop.IFC.IFC2X3;
using TALLENEX.Applications.StruWalker;
using TALLENEX.Applications.StruWalker.Controls;
using TALLENEX.Applications.StruWalker.Controls.Profiles;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using Xunit;

namespace TALLENEX.Tests.Ifc
{
    public partial class IfcImportTests
    {
        /// <summary>
        /// The folder of sample IFC files copied next to the test binaries.
        /// </summary>
        private static readonly string DataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Ifc");

        [Fact]
        public void Ifc2X3FrameInMillimetresOrMetresImportsEachElementWithItsBodyPlacementPropertiesAndAssembly()
        {
            // Both files model the same frame, in millimetres and in metres. Every expected number
            // below is the same for both, so the metre file must come out in the same millimetre
            // coordinates.
            foreach (string file in new[] { "frame.ifc", "frame_m.ifc" })
            {
                ImportResult result = Program.Import(Path.Combine(DataFolder, file), false, false, false);

                Assert.Null(result.ErrorMessage);
                StruWalkerModel model = Assert.Single(result.Document.Models);
                Assert.Equal(StruWalkerModel.ModelSource.IFC, model.Source);
                Assert.Equal("93c8624c-b876-c42f-7d48-78bd873dc1f2", model.Identifier);
                Assert.Equal(new[] { "IfcColumn", "IfcBeam", "IfcPlate", "IfcPlate", "IfcMechanicalFastener" },
                             model.Entities.Select(x => Attribute(x, "ElementType")));
                // Every body, the fastener's included, must be a closed BrepSolid.
                Assert.All(model.Entities, x => Assert.True(Assert.IsType<BrepSolid>(x.Body.SourceSolid).IsClosed));
                Entity column = model.Entities[0], beam = model.Entities[1], finPlate = model.Entities[3], bolt = model.Entities[4];
                AssertExtent(column, new Vector3(-100, -95, 0), new Vector3(100, 95, 3000));
                AssertExtent(beam, new Vector3(0, -75, 3000), new Vector3(4000, 75, 3300));
                AssertExtent(model.Entities[2], new Vector3(-150, -150, -20), new Vector3(150, 150, 0));
                AssertExtent(finPlate, new Vector3(100, 0, 2900), new Vector3(200, 100, 2910));
                AssertExtent(bolt, new Vector3(90, 90, -40), new Vector3(110, 110, 20));
                // The fin plate's vertices are taken in its own coordinates, without the entity
                // transform. Those beyond 50.001 in both X and Y must lie on an arc of radius 50
                // around (50, 50), which is a rounded corner. A count above 4 shows the arc is
                // split into several points rather than cut off straight.
                List<Vector3> corner = Vertices(finPlate, Matrix4.Identity).Where(x => x.X > 50.001 && x.Y > 50.001).ToList();
                Assert.True(corner.Count > 4);
                Assert.All(corner, x => Assert.Equal(50.0, Math.Sqrt((x.X - 50) * (x.X - 50) + (x.Y - 50) * (x.Y - 50)), 6));
                Assert.Equal(Color.FromArgb(204, 26, 26).ToArgb(), beam.DisplayColor.ToArgb());

                Assert.Equal("3ikASDTyPhQz0ziAFnPzMt", Attribute(column, "GlobalId"));
                Assert.Equal("ecb8a70d-77c6-6b6b-d03d-b0a3f167d5b7", column.InstanceID);
                Assert.Equal("HEA200", Attribute(column, "ProfileDefName"));
                Assert.Equal("S355", Attribute(column, "Grade"));
                // Measures with a unit come back as the Length and Mass types, so they are cast
                // before comparing to nine decimal places.
                Assert.Equal(12.5, (double)(TALLENEX.Shared.Utility.Length)Attribute(column, "Camber"), 9);
                Assert.Equal(false, Attribute(column, "IsExternal"));
                Assert.Equal("Galvanised", Attribute(column, "Finish"));
                // The expected values show how the other properties are typed: an integer property
                // comes back as a long, a boolean as a bool, and a plain real as a double.
                Assert.Equal(2L, Attribute(column, "Phase"));
                Assert.Equal(7850.0, Attribute(column, "Density"));
                Assert.Equal("Björn's shop", Attribute(column, "Fabricator"));
                Assert.Equal("S355", Attribute(finPlate, "Material"));
                Assert.Equal(4000.0, (double)(TALLENEX.Shared.Utility.Length)Attribute(beam, "Length"), 9);
                Assert.Equal(169.6, ((TALLENEX.Shared.Utility.Mass)Attribute(beam, "Weight")).ToDouble(null), 9);
                Assert.Equal(20.0, (double)(TALLENEX.Shared.Utility.Length)Attribute(bolt, "NominalDiameter"), 9);
                IProfile profile = model.Profiles.OfType<IProfile>().Single(x => x.Name == "IPE300");
                Assert.Equal(new[] { 300.0, 150.0 }, new[] { Math.Round(profile.Depth, 9), Math.Round(profile.Width, 9) });

                // There is one assembly, and it holds every entity in the model's order.
                Assembly assembly = Assert.Single(model.Assemblies);
                Assert.Equal("AS1", Attribute(assembly, "Name"));
                Assert.Equal(model.Entities, assembly.Entities);
            }
        }

        [Fact]
        public void NoBoltsLeavesTheFacetedBrepBoltOutOfTheModelAndItsAssembly()
        {
            // The third flag set to true leaves out the fastener. It also leaves it out of the
            // assembly, which then has four members.
            ImportResult result = Program.Import(Path.Combine(DataFolder, "frame.ifc"), false, true, false);

            StruWalkerModel model = Assert.Single(result.Document.Models);
            Assert.Equal(new[] { "IfcColumn", "IfcBeam", "IfcPlate", "IfcPlate" }, model.Entities.Select(x => Attribute(x, "ElementType")));
            Assert.Equal(4, Assert.Single(model.Assemblies).Entities.Count);
        }

        [Fact]
        public void AFileOfAnUnknownSchemaEndsInTheUnsupportedSchemaMessage()
        {
            string path = WriteIfc("IFC9", "#1=IFCBEAM('0XkLjSgSOUpTP$j33ZyXOi',$,'B1',$,$,$,$,$);");

            ImportResult result = Program.Import(path, false, false, false);

            // A schema the importer doesn't know still gives a document with one empty model,
            // unlike the malformed file below, whose Document is null.
            Assert.Equal("Unsupported schema: IFC9", result.ErrorMessage);
            Assert.Empty(Assert.Single(result.Document.Models).Entities);
            File.Delete(path);
        }

        [Fact]
        public void AMalformedFileFailsWithItsLineAndTheNextFileStillImports()
        {
            string path = WriteIfc("IFC2X3", "#1=IFCBEAM('0XkLjSgSOUpTP$j33ZyXOi',$,'B1',,$,$,$,$);");

            ImportResult bad = Program.Import(path, false, false, false);
            // Importing a good file straight after the failure shows the failure doesn't stop the
            // next import from working.
            ImportResult good = Program.Import(Path.Combine(DataFolder, "frame.ifc"), false, false, false);

            Assert.Null(bad.Document);
            Assert.Contains("line 6", bad.ErrorMessage);
            Assert.Null(good.ErrorMessage);
            Assert.Equal(5, Assert.Single(good.Document.Models).Entities.Count);
            File.Delete(path);
        }

        [Fact]
        public void RecordsFillTheirClassesByPositionLeavingUnsetAndUnreadParametersOut()
        {
            string path = WriteIfc("IFC2X3",
                "#1=IFCSIUNIT(*,.LENGTHUNIT.,$,.METRE.);",
                "#2=IFCPROPERTYSINGLEVALUE('A''b \\S\\c\\X\\E9\\\\',$,IFCPOSITIVELENGTHMEASURE(2.5E1),$);",
                "#3=IFCPOLYLOOP((#4,#9,#4));",
                "#4=IFCCARTESIANPOINT((1.,-2.,3));",
                "#5=IFCCOLOURRGB($,#4,0.5,1.);",
                "#6=IFCOWNERHISTORY($,$,$,.ADDED.,$,$,$,0);",
                "#7=(IFCA()IFCB(1));");
            List<string> messages = new List<string>();
            ProgressChangedEventHandler handler = (sender, e) => messages.Add(e.UserState as string);
            List<StepEntity> entities = new List<StepEntity>();
            string schema = null;

            // The progress event is static, so the handler is attached only around this one read
            // and removed afterwards; that way other imports don't add to this list.
            StepFormatDocument.ProgressEvent += handler;
            bool read = StepImport.ReadStepFile(path, entities, StepImport.StepFileType.DOCUMENT, ref schema);
            StepFormatDocument.ProgressEvent -= handler;

            Assert.True(read);
            Assert.Equal("IFC2X3", schema);
            // Record #6, IFCOWNERHISTORY, and the complex instance #7 are not read into the list;
            // the summary message checked last counts each of them.
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, entities.Select(x => x.Number));
            // Both * and $ leave a parameter null.
            IfcSIUnit unit = (IfcSIUnit)entities[0];
            Assert.Null(unit.Dimensions);
            Assert.Null(unit.Prefix);
            Assert.Equal(IfcUnitEnum.LENGTHUNIT, unit.UnitType);
            Assert.Equal(IfcSIUnitName.METRE, unit.Name);
            IfcPropertySingleValue property = (IfcPropertySingleValue)entities[1];
            // STEP string escapes are decoded. Here '' becomes ', and \S\c gives the character c
            // plus 128 (0x63 + 0x80 = 0xE3, ã). \X\E9 gives é, and \\ gives a single backslash.
            Assert.Equal("A'b \u00e3\u00e9\\", property.Name.Value);
            Assert.Equal(25.0, ((IfcPositiveLengthMeasure)property.NominalValue).Value.Value);
            IfcCartesianPoint point = (IfcCartesianPoint)entities[3];
            // The loop refers to #4 twice and to #9, which has no record. Only the two references
            // that resolve are kept, in order.
            Assert.Equal(new[] { point, point }, ((IfcPolyLoop)entities[2]).Polygon);
            // The coordinate written 3, with no decimal point, is still read as the real 3.0.
            Assert.Equal(new[] { 1.0, -2.0, 3.0 }, point.Coordinates.Select(x => x.Value));
            IfcColourRgb colour = (IfcColourRgb)entities[4];
            Assert.Equal(0.5, colour.Green.Value.Value);
            // Red was given the reference #4 instead of a number, so it stays 0. The failure is
            // reported by record, class, parameter and value.
            Assert.Equal(0.0, colour.Red.Value.Value);
            Assert.Contains(messages, x => x != null && x.StartsWith("#5=IFCCOLOURRGB: Red not read: #4"));
            Assert.Contains("Not read: IFCOWNERHISTORY (1), complex instances (1)", messages);
            File.Delete(path);
        }

        [Fact]
        public void AProjectThatAlsoNamesUnitsOfLuminousIntensityAndEnergyImportsWholeInEachSchema()
        {
            // Each file is written in a different IFC schema. Two extra SI units are added to its
            // DATA section and to its unit assignment. The import must then succeed and give as
            // many entities as the unedited file does.
            foreach (string file in new[] { "frame.ifc", "frame4.ifc", "frame_2x.ifc", "portal_ifc2x2.ifc" })
            {
                // Latin-1 maps each byte to one character and back, so the file's non-ASCII bytes
                // survive being read and written as text.
                System.Text.Encoding latin1 = System.Text.Encoding.GetEncoding(28591);
                string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ifc");
                // Replace only edits text that matches exactly. A file without "DATA;" or
                // "IFCUNITASSIGNMENT((" written this way would be copied without the added units.
                File.WriteAllText(path, File.ReadAllText(Path.Combine(DataFolder, file), latin1)
                    .Replace("DATA;", "DATA;\n#9001=IFCSIUNIT(*,.LUMINOUSINTENSITYUNIT.,$,.CANDELA.);\n#9002=IFCSIUNIT(*,.ENERGYUNIT.,$,.JOULE.);")
                    .Replace("IFCUNITASSIGNMENT((", "IFCUNITASSIGNMENT((#9001,#9002,"), latin1);

                ImportResult result = Program.Import(path, false, false, false);

                Assert.Null(result.ErrorMessage);
                Assert.Equal(Program.Import(Path.Combine(DataFolder, file), false, false, false).Document.Models[0].Entities.Count,
                             Assert.Single(result.Document.Models).Entities.Count);
                File.Delete(path);
            }
        }

        [Fact]
        public void AColumnSweptAlongAPolylineOnAPlaneStandsWhereItsDirectrixAndPositionPutItInEachSchema()
        {
            foreach (string file in new[] { "frame.ifc", "frame4.ifc", "portal_ifc2x2.ifc" })
            {
                // The column swept up the Z axis, on the XZ plane, and moved 1000 along X by its position
                System.Text.Encoding latin1 = System.Text.Encoding.GetEncoding(28591);
                string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ifc");
                // This relies on record #41 being written exactly as shown, and on the records
                // #20, #21, #22, #23 and #40 it refers to, in each file. If the text doesn't
                // match, the column keeps its extruded solid.
                File.WriteAllText(path, File.ReadAllText(Path.Combine(DataFolder, file), latin1).Replace("#41=IFCEXTRUDEDAREASOLID(#40,#23,#21,3000.);",
                    "#41=IFCSURFACECURVESWEPTAREASOLID(#40,#9004,#9003,0.,1.,#9006);\n#9001=IFCCARTESIANPOINT((0.,0.,3000.));\n#9003=IFCPOLYLINE((#20,#9001));\n" +
                    "#9002=IFCCARTESIANPOINT((1000.,0.,0.));\n#9004=IFCAXIS2PLACEMENT3D(#9002,$,$);\n#9005=IFCDIRECTION((0.,1.,0.));\n" +
                    "#9007=IFCAXIS2PLACEMENT3D(#20,#9005,#22);\n#9006=IFCPLANE(#9007);"), latin1);

                ImportResult result = Program.Import(path, false, false, false);

                Assert.Null(result.ErrorMessage);
                Entity column = Assert.Single(result.Document.Models).Entities.Single(x => (string)Attribute(x, "ElementType") == "IfcColumn");
                List<Vector3> points = Vertices(column, column.EntityTransform).ToList();
                // The column's box must be centred at X 1000 and Y 0 and run from Z 0 to Z 3000,
                // each value rounded to six decimal places.
                Assert.Equal(new[] { 1000.0, 0.0, 0.0, 3000.0 }, new[] { (points.Min(x => x.X) + points.Max(x => x.X)) / 2, (points.Min(x => x.Y) + points.Max(x => x.Y)) / 2,
                                                                        points.Min(x => x.Z), points.Max(x => x.Z) }.Select(x => Math.Round(x, 6)));
                File.Delete(path);
            }
        }

        /// <summary>
        /// Single throws if no attribute, or more than one, has this name, so a missing property
        /// fails the test here.
        /// </summary>
        private static object Attribute(AbstractModelObject modelObject, string name)
        {
            return modelObject.Attributes.Single(x => x.Key.Name == name).Value;
        }

        /// <summary>
        /// The cast throws for a body that isn't a BrepSolid. The positions are multiplied by the
        /// given transform, so passing Matrix4.Identity keeps them in the solid's own coordinates.
        /// </summary>
        private static IEnumerable<Vector3> Vertices(Entity entity, Matrix4 transform)
        {
            return ((BrepSolid)entity.Body.SourceSolid).VertexList.Select(x => transform * x.Position);
        }

        private static void AssertExtent(Entity entity, Vector3 min, Vector3 max)
        {
            // The minima and maxima are rounded to six decimal places before an exact comparison
            // with the expected corners.
            List<Vector3> points = Vertices(entity, entity.EntityTransform).ToList();
            Assert.Equal(new[] { min.X, min.Y, min.Z, max.X, max.Y, max.Z },
                         new[] { points.Min(x => x.X), points.Min(x => x.Y), points.Min(x => x.Z), points.Max(x => x.X), points.Max(x => x.Y), points.Max(x => x.Z) }
                             .Select(x => Math.Round(x, 6)));
        }

        private static string WriteIfc(string schema, params string[] records)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ifc");
            File.WriteAllLines(path, new[] { "ISO-10303-21;", "HEADER;", "FILE_SCHEMA(('" + schema + "'));", "ENDSEC;", "DATA;" }
                                     .Concat(records).Concat(new[] { "ENDSEC;", "END-ISO-10303-21;" }), System.Text.Encoding.GetEncoding(28591));
            return path;
        }
    }
}
