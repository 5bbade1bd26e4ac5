/*
 * Holds two IFC4 tests of IfcImportTests, using the DataFolder, Attribute, Vertices, AssertExtent
 * and WriteIfc members of that class. The first imports a sample IFC4 frame twice, the second time
 * with the third Import flag set. It checks types, bodies, extents, a sloped flange tip, two
 * colours, properties and the assembly, then that the flagged import drops the fastener from both
 * the entities and the assembly. The second writes the same T, L and U profile records under
 * IFC2X3 and IFC4 headers and requires identical rounded vertices from both imports.
 */
using System;
using System.IO;
using System.Linq;
using TALLENEX.Applications.StruWalker;
using TALLENEX.Applications.StruWalker.Controls;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using Xunit;

namespace TALLENEX.Tests.Ifc
{
    public partial class IfcImportTests
    {
        [Fact]
        public void Ifc4FrameImportsEachElementWithItsBodyPropertiesAssemblyAndColoursStyledEitherWay()
        {
            string path = Path.Combine(DataFolder, "frame4.ifc");

            ImportResult result = Program.Import(path, false, false, false);
            // Setting the third flag leaves IfcMechanicalFastener elements out, as the last
            // assertions check.
            ImportResult noBolts = Program.Import(path, false, true, false);

            Assert.Null(result.ErrorMessage);
            StruWalkerModel model = Assert.Single(result.Document.Models);
            Assert.Equal("93c8624c-b876-c42f-7d48-78bd873dc1f2", model.Identifier);
            Assert.Equal(new[] { "IfcColumn", "IfcBeam", "IfcPlate", "IfcOpeningElement", "IfcMember", "IfcMechanicalFastener" },
                         model.Entities.Select(x => Attribute(x, "ElementType")));
            Assert.All(model.Entities, x => Assert.True(Assert.IsType<BrepSolid>(x.Body.SourceSolid).IsClosed));
            Entity column = model.Entities[0], beam = model.Entities[1], plate = model.Entities[2], rod = model.Entities[4], bolt = model.Entities[5];
            AssertExtent(column, new Vector3(-45, -100, 0), new Vector3(45, 100, 3000));
            AssertExtent(beam, new Vector3(0, -37.5, 3000), new Vector3(2000, 37.5, 3200));
            AssertExtent(model.Entities[3], new Vector3(-120, -120, -20), new Vector3(-80, -80, 0));
            AssertExtent(rod, new Vector3(140, -10, 0), new Vector3(1157.071068, 10, 2007.071068));
            AssertExtent(bolt, new Vector3(90, 90, -40), new Vector3(110, 110, 20));
            // This is the y of the flange's inner face at the tip x = 45. It takes the half depth
            // 100, less 11.3 taken halfway along the outstand, plus tan 8° times the further (90 −
            // 7.5) / 4 out to the tip, where the face has sloped away.
            double flangeTipY = 100 - 11.3 + Math.Tan(8 * Math.PI / 180) * (90 - 7.5) / 4;
            // The identity transform keeps the column's vertices in its local coordinates.
            Assert.Contains(Vertices(column, Matrix4.Identity), x => Math.Abs(x.X - 45) < 1e-9 && Math.Abs(x.Y - flangeTipY) < 1e-9);
            Assert.Equal(System.Drawing.Color.FromArgb(204, 26, 26).ToArgb(), column.DisplayColor.ToArgb());
            Assert.Equal(System.Drawing.Color.FromArgb(26, 51, 230).ToArgb(), beam.DisplayColor.ToArgb());

            Assert.Equal("IPN200", Attribute(column, "ProfileDefName"));
            Assert.Equal("S355", Attribute(column, "Grade"));
            Assert.Equal(12.5, (double)(TALLENEX.Shared.Utility.Length)Attribute(column, "Camber"), 9);
            Assert.Equal(false, Attribute(column, "IsExternal"));
            Assert.Equal("Galvanised", Attribute(column, "Finish"));
            Assert.Equal("S355", Attribute(rod, "Material"));
            Assert.Equal(2000.0, (double)(TALLENEX.Shared.Utility.Length)Attribute(beam, "Length"), 9);
            Assert.Equal(50.6, ((TALLENEX.Shared.Utility.Mass)Attribute(beam, "Weight")).ToDouble(null), 9);
            Assert.Equal("3VXPvHrFoue9Us9RcFJkIW", Attribute(plate, "VoidElements"));
            Assert.Equal(20.0, (double)(TALLENEX.Shared.Utility.Length)Attribute(plate, "MaterialLayerThickness0"), 9);
            Assert.Equal(20.0, (double)(TALLENEX.Shared.Utility.Length)Attribute(bolt, "NominalDiameter"), 9);
            Assembly assembly = Assert.Single(model.Assemblies);
            Assert.Equal("AS1", Attribute(assembly, "Name"));
            Assert.Equal(new[] { column, beam, plate, rod, bolt }, assembly.Entities);

            StruWalkerModel withoutBolts = Assert.Single(noBolts.Document.Models);
            Assert.DoesNotContain(withoutBolts.Entities, x => (string)Attribute(x, "ElementType") == "IfcMechanicalFastener");
            // Without the fastener, the assembly keeps its other four members.
            Assert.Equal(4, Assert.Single(withoutBolts.Assemblies).Entities.Count);
        }

        [Fact]
        public void SlopedWebsFlangesAndLegsComeOutTheSameInIfc2X3AndIfc4()
        {
            // Builds a minimal file: a project in millimetres, one placement at the origin,
            // extrusion direction +Z, and T, L and U profiles with sloped parts as records #10 to
            // #12.
            string[] records =
            {
                "#1=IFCPROJECT('2Jo69Ck7R4Btr8UBs7FS7o',$,'P',$,$,$,$,$,#2);",
                "#2=IFCUNITASSIGNMENT((#3));",
                "#3=IFCSIUNIT(*,.LENGTHUNIT.,.MILLI.,.METRE.);",
                "#4=IFCCARTESIANPOINT((0.,0.,0.));",
                "#5=IFCAXIS2PLACEMENT3D(#4,$,$);",
                "#6=IFCLOCALPLACEMENT($,#5);",
                "#7=IFCDIRECTION((0.,0.,1.));",
                "#8=IFCCARTESIANPOINT((0.,0.));",
                "#9=IFCAXIS2PLACEMENT2D(#8,$);",
                "#10=IFCTSHAPEPROFILEDEF(.AREA.,'T',#9,100.,80.,6.,10.,$,$,$,2.,3.);",
                "#11=IFCLSHAPEPROFILEDEF(.AREA.,'L',#9,100.,60.,8.,$,$,4.);",
                "#12=IFCUSHAPEPROFILEDEF(.AREA.,'U',#9,100.,50.,6.,8.,$,$,5.);",
            };
            // For i = 0 to 2 this adds extrusion #(20+i) of profile #(10+i), 100 deep, then
            // representation #(30+i), product shape #(40+i) and member #(50+i). The members'
            // GlobalIds differ only in their last character.
            records = records.Concat(Enumerable.Range(0, 3).SelectMany(i => new[]
            {
                string.Format("#{0}=IFCEXTRUDEDAREASOLID(#{1},#5,#7,100.);", 20 + i, 10 + i),
                string.Format("#{0}=IFCSHAPEREPRESENTATION($,'Body','SweptSolid',(#{1}));", 30 + i, 20 + i),
                string.Format("#{0}=IFCPRODUCTDEFINITIONSHAPE($,$,(#{1}));", 40 + i, 30 + i),
                string.Format("#{0}=IFCMEMBER('2BoxpAKLG3JxIyiJG21DH{1}',$,'M',$,$,#6,#{2},$,$);", 50 + i, i, 40 + i),
            })).ToArray();
            // The records are identical in both files; only the schema name in the header differs.
            string ifc2X3 = WriteIfc("IFC2X3", records), ifc4 = WriteIfc("IFC4", records);

            StruWalkerModel model2X3 = Assert.Single(Program.Import(ifc2X3, false, false, false).Document.Models);
            StruWalkerModel model4 = Assert.Single(Program.Import(ifc4, false, false, false).Document.Models);

            Assert.Equal(3, model4.Entities.Count);
            for (int i = 0; i < 3; i++)
            {
                // Anonymous types compare by value, so both schemas must give the same rounded
                // coordinates in the same vertex order.
                Assert.Equal(Vertices(model2X3.Entities[i], model2X3.Entities[i].EntityTransform).Select(x => new { X = Math.Round(x.X, 6), Y = Math.Round(x.Y, 6), Z = Math.Round(x.Z, 6) }),
                             Vertices(model4.Entities[i], model4.Entities[i].EntityTransform).Select(x => new { X = Math.Round(x.X, 6), Y = Math.Round(x.Y, 6), Z = Math.Round(x.Z, 6) }));
            }

            File.Delete(ifc2X3);
            File.Delete(ifc4);
        }
    }
}
