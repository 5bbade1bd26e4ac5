/*
 * Imports an IFC2X2 portal and checks element types, closed B-rep bodies, model-space extents, the
 * channel's sloped flanges, the fin's rounded corner, the beam colour, typed property values,
 * material and the single assembly. The helpers read an attribute by name, list an entity's
 * vertices in model space, and give its extent as six values rounded to six decimals. The rounding
 * lets exact sequence comparison survive float noise.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using TALLENEX.Applications.StruWalker;
using TALLENEX.Applications.StruWalker.Controls;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using Xunit;

namespace TALLENEX.Tests.Ifc
{
    public class Ifc2X2ImportTests
    {
        [Fact]
        public void Ifc2X2PortalImportsProfilesBrepsShellModelTrimmedCurvesPropertiesMaterialAndAssembly()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Ifc", "portal_ifc2x2.ifc");

            ImportResult result = Program.Import(path, false, false, false);

            Assert.Null(result.ErrorMessage);
            StruWalkerModel model = Assert.Single(result.Document.Models);
            Assert.Equal(new[] { "IfcColumn", "IfcBeam", "IfcPlate", "IfcBuildingElementProxy", "IfcPlate" },
                         model.Entities.Select(x => Attribute(x, "ElementType")));
            Assert.All(model.Entities, x => Assert.True(Assert.IsType<BrepSolid>(x.Body.SourceSolid).IsClosed));
            Entity column = model.Entities[0], beam = model.Entities[1], fin = model.Entities[4];
            Assert.Equal(new[] { -100.0, -95, 0, 100, 95, 3000 }, Extent(column));
            Assert.Equal(new[] { 0.0, -37.5, 3000, 4000, 37.5, 3200 }, Extent(beam));
            Assert.Equal(new[] { -150.0, -150, -20, 150, 150, 0 }, Extent(model.Entities[2]));
            Assert.Equal(new[] { -150.0, -150, -70, 150, 150, -50 }, Extent(model.Entities[3]));
            Assert.Equal(new[] { 100.0, 0, 2900, 200, 100, 2910 }, Extent(fin));

            // the channel's flanges slope 8 % (4.5739 degrees): 11.5 thick halfway along the 66.5 outstand, so 8.84 at the toe
            Assert.Equal(new[] { 3000, 3008.84, 3191.16, 3200 },
                         Vertices(beam).Where(x => Math.Abs(x.Y - 37.5) < 1e-6).Select(x => Math.Round(x.Z, 6)).Distinct().OrderBy(x => x));
            // Vertices beyond x = 150 and y = 50 belong to the fin's rounded corner, and each must
            // lie 50 from (150, 50).
            List<Vector3> arc = Vertices(fin).Where(x => x.X > 150.001 && x.Y > 50.001).ToList();
            // NotEmpty stops the All check below from passing on an empty list.
            Assert.NotEmpty(arc);
            Assert.All(arc, x => Assert.Equal(50.0, Math.Sqrt((x.X - 150) * (x.X - 150) + (x.Y - 50) * (x.Y - 50)), 6));
            Assert.Equal(Color.FromArgb(204, 26, 26).ToArgb(), beam.DisplayColor.ToArgb());

            Assert.Equal("UPN200", Attribute(beam, "ProfileDefName"));
            Assert.Equal("S275", Attribute(column, "Grade"));
            // Camber arrives as a Length value and is cast to double for comparison.
            Assert.Equal(12.5, (double)(TALLENEX.Shared.Utility.Length)Attribute(column, "Camber"), 9);
            Assert.Equal(false, Attribute(beam, "IsExternal"));
            Assert.Equal("Painted", Attribute(beam, "Finish"));
            Assert.Equal(101.2, ((TALLENEX.Shared.Utility.Mass)Attribute(beam, "Weight")).ToDouble(null), 9);
            Assert.Equal("S275", Attribute(fin, "Material"));
            Assembly assembly = Assert.Single(model.Assemblies);
            Assert.Equal("AS1", Attribute(assembly, "Name"));
            // The building element proxy at index 3 is not a member of the assembly.
            Assert.Equal(new[] { column, beam, model.Entities[2], fin }, assembly.Entities);
        }

        private static object Attribute(AbstractModelObject modelObject, string name)
        {
            // Single throws if the name is missing or appears twice, so every lookup also checks
            // that the attribute is unique.
            return modelObject.Attributes.Single(x => x.Key.Name == name).Value;
        }

        private static IEnumerable<Vector3> Vertices(Entity entity)
        {
            return ((BrepSolid)entity.Body.SourceSolid).VertexList.Select(x => entity.EntityTransform * x.Position);
        }

        private static IEnumerable<double> Extent(Entity entity)
        {
            List<Vector3> points = Vertices(entity).ToList();
            // Rounding to six decimals makes the computed extents compare exactly with the literal
            // expectations.
            return new[] { points.Min(x => x.X), points.Min(x => x.Y), points.Min(x => x.Z), points.Max(x => x.X), points.Max(x => x.Y), points.Max(x => x.Z) }
                .Select(x => Math.Round(x, 6));
        }
    }
}
