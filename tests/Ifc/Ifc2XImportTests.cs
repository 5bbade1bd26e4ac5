/*
 * Imports an IFC2X frame and checks each element's type, representation type, body, extent,
 * identifiers, typed property values, materials, material layers and void reference. Six entities
 * come out, one of them an opening element. Every body must be a closed BrepSolid, whether it came
 * from an extruded area solid, a faceted brep or a shell-based surface model. AssertExtent uses
 * vertices after the entity transform, while the corner check uses the solid's own coordinates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TALLENEX.Applications.StruWalker;
using TALLENEX.Applications.StruWalker.Controls;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using TALLENEX.Shared.Utility;
using Xunit;

namespace TALLENEX.Tests.Ifc
{
    public class Ifc2XImportTests
    {
        private static readonly string DataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Ifc");

        [Fact]
        public void Ifc2XFrameImportsEachElementWithItsBodyPlacementPropertiesMaterialsAndVoids()
        {
            ImportResult result = Program.Import(Path.Combine(DataFolder, "frame_2x.ifc"), false, false, false);

            Assert.Null(result.ErrorMessage);
            StruWalkerModel model = Assert.Single(result.Document.Models);
            Assert.Equal(StruWalkerModel.ModelSource.IFC, model.Source);
            // Fixed expected values mean the model identifier and instance ids must come out the
            // same on every import of this file.
            Assert.Equal("595bafc8-f2a4-d27b-dcf4-bb99f4bea973", model.Identifier);
            Assert.Equal(new[] { "IfcColumn", "IfcBeam", "IfcBuildingElementProxy", "IfcBuildingElementProxy", "IfcBuildingElementProxy", "IfcOpeningElement" },
                         model.Entities.Select(x => Attribute(x, "ElementType")));
            Assert.Equal(new[] { "IfcExtrudedAreaSolid.", "IfcExtrudedAreaSolid.", "IfcExtrudedAreaSolid.", "IfcExtrudedAreaSolid.", "IfcFacetedBrep.", "IfcShellBasedSurfaceModel." },
                         model.Entities.Select(x => Attribute(x, "RepresentationType")));
            Assert.All(model.Entities, x => Assert.True(Assert.IsType<BrepSolid>(x.Body.SourceSolid).IsClosed));
            Entity column = model.Entities[0], beam = model.Entities[1], basePlate = model.Entities[2], finPlate = model.Entities[3], cleat = model.Entities[4];
            AssertExtent(column, new Vector3(-100, -100, 0), new Vector3(100, 100, 3000));
            AssertExtent(beam, new Vector3(0, -75, 3000), new Vector3(4000, 75, 3300));
            AssertExtent(basePlate, new Vector3(-150, -150, -20), new Vector3(150, 150, 0));
            AssertExtent(finPlate, new Vector3(100, 0, 2900), new Vector3(200, 100, 2910));
            AssertExtent(cleat, new Vector3(90, 90, 0), new Vector3(110, 110, 60));
            AssertExtent(model.Entities[5], new Vector3(-110, -110, -40), new Vector3(-90, -90, 20));
            // Untransformed positions are used, so the corner is checked about (50, 50) in the
            // plate's own coordinates, although its extent sits at x 100 to 200.
            List<Vector3> corner = ((BrepSolid)finPlate.Body.SourceSolid).VertexList.Select(x => x.Position).Where(x => x.X > 50.001 && x.Y > 50.001).ToList();
            // The arc's end points have x or y equal to 50 and are filtered out, so every point
            // counted here lies inside the arc.
            Assert.True(corner.Count > 4);
            Assert.All(corner, x => Assert.Equal(50.0, Math.Sqrt((x.X - 50) * (x.X - 50) + (x.Y - 50) * (x.Y - 50)), 6));

            Assert.Equal("1lYiqIYqylmLy$L_lp2vJw", Attribute(column, "GlobalId"));
            Assert.Equal("6f8acd12-8b4f-2fc1-5f3f-57ebf30b94fa", column.InstanceID);
            Assert.Equal(new[] { "RD200", "IPE300", "PL20", "FIN" }, model.Entities.Take(4).Select(x => Attribute(x, "ProfileDefName")));
            Assert.Equal("S355", Attribute(column, "Grade"));
            Assert.Equal(12.5, (double)(Length)Attribute(column, "Camber"), 9);
            Assert.Equal(false, Attribute(column, "IsExternal"));
            Assert.Equal("Galvanised", Attribute(column, "Finish"));
            // Phase is stored as a long. The expected value is 2L because a boxed int 2 would not
            // equal it.
            Assert.Equal(2L, Attribute(column, "Phase"));
            Assert.Equal(90.0, (double)Attribute(column, "Rotation"), 9);
            // The non-ASCII character must survive reading the file.
            Assert.Equal("Björn's shop", Attribute(column, "Fabricator"));
            Assert.Equal("Zinc", Attribute(column, "Coating"));
            Assert.Equal("S355", Attribute(beam, "Material"));
            Assert.Equal(4000.0, (double)(Length)Attribute(beam, "Length"), 9);
            Assert.Equal(169.6, ((Mass)Attribute(beam, "Weight")).ToDouble(null), 9);
            Assert.Equal(4.64e6, (double)(Area)Attribute(beam, "OuterSurfaceArea"), 3);
            // The cleat's two materials become numbered attributes, Material0 and Material1, in
            // list order.
            Assert.Equal(new[] { "S355", "Zinc" }, new[] { Attribute(cleat, "Material0"), Attribute(cleat, "Material1") });
            Assert.Equal("S355", Attribute(basePlate, "MaterialLayer0"));
            // Layer thickness comes back as a Length, numbered like the layer's name.
            Assert.Equal(20.0, (double)(Length)Attribute(basePlate, "MaterialLayerThickness0"), 9);
            // VoidElements holds a GlobalId string, not an entity reference.
            Assert.Equal("3jR7b$ZtsRU2eRwSs6bxlG", Attribute(basePlate, "VoidElements"));
        }

        private static object Attribute(AbstractModelObject modelObject, string name)
        {
            return modelObject.Attributes.Single(x => x.Key.Name == name).Value;
        }

        private static void AssertExtent(Entity entity, Vector3 min, Vector3 max)
        {
            // Vertices are placed with the entity transform, then rounded to six decimals before
            // the exact comparison.
            List<Vector3> points = ((BrepSolid)entity.Body.SourceSolid).VertexList.Select(x => entity.EntityTransform * x.Position).ToList();
            Assert.Equal(new[] { min.X, min.Y, min.Z, max.X, max.Y, max.Z },
                         new[] { points.Min(x => x.X), points.Min(x => x.Y), points.Min(x => x.Z), points.Max(x => x.X), points.Max(x => x.Y), points.Max(x => x.Z) }
                             .Select(x => Math.Round(x, 6)));
        }
    }
}
