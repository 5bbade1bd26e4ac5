/*
 * Imports a model file from the test output's Data folder with all three import flags false, then
 * checks the single model the result holds. It compares the five entities in the order they are
 * listed, each against the row of the same index in the expected table. Each entity's mark,
 * optional length and colour are checked, and so is the box its vertices fill once moved into
 * model space. A last group of checks looks at the shape of three of the bodies.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using TALLENEX.Applications.StruWalker;
using TALLENEX.Applications.StruWalker.Controls;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using Xunit;

namespace TALLENEX.Tests.IModel
{
    public class IModelImportTests
    {
        [Fact]
        public void IModelFileImportsOneEntityPerPrimitiveWithItsElementsValuesColourAndPlace()
        {
            string path = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Data", "IModel", "model.imodel");

            ImportResult result = Program.Import(path, false, false, false);

            Assert.Null(result.ErrorMessage);
            StruWalkerModel model = Assert.Single(result.Document.Models);
            Assert.Equal(StruWalkerModel.ModelSource.IModel, model.Source);
            Assert.Equal(typeof(double), model.GetAttributeDefinition("Length").DataType);
            var expected = new[]
            {
                new { Mark = "B1", Length = (double?)300, Colour = Color.Red, Min = new Vector3(100, 0, 0), Max = new Vector3(200, 200, 300) },
                new { Mark = "C 1", Length = (double?)400, Colour = Color.Blue, Min = new Vector3(950, -50, 0), Max = new Vector3(1050, 50, 400) },
                new { Mark = "C 1", Length = (double?)400, Colour = Color.Blue, Min = new Vector3(0, 900, -100), Max = new Vector3(200, 1100, 100) },
                new { Mark = "C 1", Length = (double?)400, Colour = Color.Blue, Min = new Vector3(-50, 1950, 0), Max = new Vector3(50, 2050, 200) },
                new { Mark = "M1", Length = (double?)null, Colour = Color.White, Min = new Vector3(0, 0, 0), Max = new Vector3(10, 10, 0) },
            };
            Assert.Equal(expected.Length, model.Entities.Count);
            for (int i = 0; i < expected.Length; i++)
            {
                Entity entity = model.Entities[i];
                string mark;
                double length;
                Assert.True(entity.GetAttribute("Mark", out mark));
                Assert.Equal(expected[i].Mark, mark);
                // GetAttribute returns whether the entity has the attribute. For the M1 row, which
                // has no length, it must return false and leave the out value at 0, which the next
                // line checks.
                Assert.Equal(expected[i].Length.HasValue, entity.GetAttribute("Length", out length));
                Assert.Equal(expected[i].Length ?? 0, length);
                Assert.Equal(expected[i].Colour.ToArgb(), entity.DisplayColor.ToArgb());
                ISolid solid = entity.Body.SourceSolid;
                // The fifth entity's body is a FacetedSolid (see the last assert), so its vertices
                // are read directly; the BrepSolid bodies give theirs as positions on vertex
                // records.
                IEnumerable<Vector3> vertices = solid is BrepSolid ? ((BrepSolid)solid).VertexList.Select(x => x.Position) : ((FacetedSolid)solid).Vertices;
                // The entity transform places the solid's own coordinates in the model, so the
                // expected boxes are model-space extents.
                List<Vector3> points = vertices.Select(x => entity.EntityTransform * x).ToList();
                // The precision argument 6 compares to six decimal places, which absorbs rounding
                // from the transform.
                Assert.Equal(expected[i].Min.X, points.Min(p => p.X), 6);
                Assert.Equal(expected[i].Min.Y, points.Min(p => p.Y), 6);
                Assert.Equal(expected[i].Min.Z, points.Min(p => p.Z), 6);
                Assert.Equal(expected[i].Max.X, points.Max(p => p.X), 6);
                Assert.Equal(expected[i].Max.Y, points.Max(p => p.Y), 6);
                Assert.Equal(expected[i].Max.Z, points.Max(p => p.Z), 6);
            }

            Assert.True(((BrepSolid)model.Entities[0].Body.SourceSolid).IsClosed);
            BrepSolid pointed = (BrepSolid)model.Entities[3].Body.SourceSolid;
            Assert.True(pointed.IsClosed);
            // Exactly one vertex of the last C 1 body lies at Z 0, its lowest Z, so the body comes
            // to a single point there.
            Assert.Single(pointed.VertexList, x => (model.Entities[3].EntityTransform * x.Position).Z < 1e-6);
            // The M1 body is flat, from Z 0 to Z 0, and is imported as a single face.
            Assert.Single(((FacetedSolid)model.Entities[4].Body.SourceSolid).Faces);
        }
    }
}
