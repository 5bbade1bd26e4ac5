/*
 * Tests the SDS2 XML import end to end, including its modal user-properties dialog. The import
 * runs on a pool task while the test thread polls Application.OpenForms for the dialog. Once the
 * grid is loaded, the test records the name and type of each offered property, renames one
 * property, changes another's type and accepts the dialog. The task's result is then checked for
 * member, beam, bolt and weld attributes in metric units, the renamed and retyped user properties,
 * and the attached detail drawing. Attribute looks up values by definition name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TALLENEX.Applications.StruWalker;
using TALLENEX.Applications.StruWalker.Controls;
using TALLENEX.Applications.StruWalker.Controls.Forms;
using TALLENEX.Shared.ModelObjects.Utility;
using TALLENEX.Shared.StruCad;
using TALLENEX.Shared.Utility;
using Xunit;

namespace TALLENEX.Tests.SDS2
{
    public class SDS2ImportTests
    {
        private static readonly string DataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "SDS2");

        [Fact]
        public void Sds2XmlSetsMemberSubmaterialBoltAndWeldAttributesAndTheUserPropertiesTheDialogNamesAndAttachesTheDrawing()
        {
            // The import runs off the test thread so that the dialog it opens can be driven from
            // here.
            Task<ImportResult> import = Task.Run(() => Program.Import(Path.Combine(DataFolder, "job.xml"), false, false, false));
            List<object> offered = new List<object>();
            // Polls at most 600 times at 100 ms, about a minute, stopping once rows are captured
            // or the import ends.
            for (int i = 0; i < 600 && offered.Count == 0 && !import.IsCompleted; i++)
            {
                Thread.Sleep(100);
                SDS2UserPropertiesImportForm form = null;
                try
                {
                    // Enumerating OpenForms can throw while forms open or close; the exception is
                    // swallowed and the next poll tries again.
                    form = Application.OpenForms.OfType<SDS2UserPropertiesImportForm>().FirstOrDefault(x => x.IsHandleCreated);
                }
                catch (InvalidOperationException)
                {
                }

                // Invoke runs the grid access on the form's own UI thread.
                form?.Invoke(new Action(() =>
                {
                    DataGridView grid = form.Controls.OfType<DataGridView>().Single();
                    // Rows are read only once the grid shows every row of its data source, so no
                    // property is missed.
                    if (grid.Rows.Count > 0 && grid.Rows.Count == form.UltraDataSource1.Rows.Count)
                    {
                        // Each row gives its column 0 and column 2 values, the property name and
                        // its type according to the expected list below.
                        offered.AddRange(grid.Rows.Cast<DataGridViewRow>().SelectMany(x => new[] { x.Cells[0].Value, x.Cells[2].Value }));
                        grid.Rows[0].Cells[1].Value = "Coating System";
                        // Row 1 (Microns) is retyped to Integer, which is why its value later
                        // comes out as the int 85.
                        grid.Rows[1].Cells[2].Value = StruCadSystemStrings.IntegerCaption;
                        ((Button)form.AcceptButton).PerformClick();
                    }
                }));
            }

            ImportResult result = import.Result;

            Assert.Null(result.ErrorMessage);
            // Both offered properties come with String as their default type.
            Assert.Equal(new object[] { "System", "String", "Microns", "String" }, offered);
            StruWalkerModel model = Assert.Single(result.Document.Models);
            Assert.Equal(StruWalkerModel.ModelSource.SDSIIDataTransfer, model.Source);
            Assert.Equal("J1", model.Name);
            // The global id is stored under the name "IFC GlobalId", not plain "GlobalId".
            Assert.NotNull(model.GetAttributeDefinitionByName("IFC GlobalId"));
            Assert.Null(model.GetAttributeDefinitionByName("GlobalId"));
            Entity beam = model.Entities[0], bolt = model.Entities[1], weld = model.Entities[2];
            Assembly member = Assert.Single(model.Assemblies);
            // "Coating System" is the name given to row 0 in the dialog, and it carries the value
            // Zinc.
            Assert.Equal(new object[] { "B_1", "1", true, "Zinc", 85, "B_1.pdf" },
                         new[] { "Piecemark", "Sequence", "Request Verify Grade", "Coating System", "Microns", "Drawing" }.Select(x => Attribute(member, x)));
            // 3048 mm is 10 ft: 120 in × 25.4.
            Assert.Equal(3048.0, (double)(Length)Attribute(member, "Detail Length"), 9);

            Assert.Equal(new object[] { "b1", true, "A992", "1", 1 }, new[] { "Piecemark", "Main", "Grade", "Sequence", "Quantity" }.Select(x => Attribute(beam, x)));
            Assert.Equal(3048.0, (double)(Length)Attribute(beam, "Length"), 9);
            // The 331 lb weight is converted to kilograms at 0.45359237 kg per pound.
            Assert.Equal(331 * 0.45359237, ((Mass)Attribute(beam, "Weight")).Kilograms, 9);
            Assert.Equal(new object[] { "A325N", true }, new[] { "Grade", "Field" }.Select(x => Attribute(bolt, x)));
            // 19.05 mm is a 3/4 in bolt diameter.
            Assert.Equal(19.05, (double)(Length)Attribute(bolt, "Diameter"), 9);
            Assert.Equal(new object[] { "Fillet", false }, new[] { "Grade", "Weld All Around" }.Select(x => Attribute(weld, x)));
            // 6.35 mm is a 1/4 in weld size.
            Assert.Equal(6.35, (double)(Length)Attribute(weld, "Size"), 9);

            DrawingFile drawing = Assert.Single(model.DrawingsContainer.DrawingFiles);
            Assert.Equal(DrawingFile.DrawingType.Detail, drawing.Type);
            Assert.True(File.Exists(drawing.Path));
        }

        private static object Attribute(AbstractModelObject modelObject, string name)
        {
            // Single fails if no attribute, or more than one, has the name.
            return modelObject.Attributes.Single(x => x.Key.Name == name).Value;
        }
    }
}
