using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using TALLENEX.Shared.StruCad;
using TALLENEX.Shared.Utility;

namespace TALLENEX.Applications.StruWalker.Controls.Forms
{
    /// <summary>
    /// The dialog that asks the attribute name and type of each user property an SDS2 data transfer file holds beyond the
    /// groups the import knows. OK keeps the names and types edited in the grid; Cancel leaves the user properties out.
    /// </summary>
    public class SDS2UserPropertiesImportForm : Form
    {
        /// <summary>
        /// The rows the grid shows, one a property: its name in the file, the attribute's name, the caption of its type (a key of <see cref="mDataTypes"/>).
        /// </summary>
        public UltraDataSource UltraDataSource1 = new UltraDataSource();

        /// <summary>
        /// The types an attribute may take, by their captions.
        /// </summary>
        public Dictionary<string, Type> mDataTypes = new Dictionary<string, Type>
        {
            { StruCadSystemStrings.StringCaption, typeof(string) },
            { StruCadSystemStrings.BooleanCaption, typeof(bool) },
            { StruCadSystemStrings.IntegerCaption, typeof(int) },
            { StruCadSystemStrings.FloatCaption, typeof(float) },
            { StruCadSystemStrings.LengthCaption, typeof(Length) },
            { StruCadSystemStrings.AreaCaption, typeof(Area) },
            { StruCadSystemStrings.VolumeCaption, typeof(Volume) },
            { StruCadSystemStrings.WeightCaption, typeof(Mass) },
            { StruCadSystemStrings.DateTimeCaption, typeof(DateTime) },
        };

        private readonly DataGridView mGrid = new DataGridView();

        /// <summary>
        /// Initializes the dialog: the grid of properties and the OK and Cancel buttons.
        /// </summary>
        public SDS2UserPropertiesImportForm()
        {
            Text = StruCadSystemStrings.UserAttributesCaption;
            ClientSize = new Size(480, 300);
            StartPosition = FormStartPosition.CenterParent;

            DataGridViewComboBoxColumn typeColumn = new DataGridViewComboBoxColumn { HeaderText = StruCadSystemStrings.TypeCaption };
            typeColumn.Items.AddRange(mDataTypes.Keys.Cast<object>().ToArray());
            mGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = StruCadSystemStrings.PropertyCaption, ReadOnly = true });
            mGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = StruCadSystemStrings.NameCaption });
            mGrid.Columns.Add(typeColumn);
            mGrid.Dock = DockStyle.Fill;
            mGrid.AllowUserToAddRows = false;
            mGrid.AllowUserToDeleteRows = false;
            mGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            Button okButton = new Button { Text = StruCadSystemStrings.OKCaption, DialogResult = DialogResult.OK };
            Button cancelButton = new Button { Text = StruCadSystemStrings.CancelCaption, DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(okButton);
            Controls.Add(mGrid);
            Controls.Add(buttons);
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        /// <summary>
        /// Shows the rows of <see cref="UltraDataSource1"/> in the grid.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            foreach (UltraDataRow row in UltraDataSource1.Rows)
            {
                mGrid.Rows.Add(row[0], row[1], row[2]);
            }
        }

        /// <summary>
        /// On OK, writes the names and types edited in the grid back to the rows of <see cref="UltraDataSource1"/>.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (DialogResult == DialogResult.OK)
            {
                mGrid.EndEdit();
                int index = 0;
                foreach (UltraDataRow row in UltraDataSource1.Rows)
                {
                    row[1] = Convert.ToString(mGrid.Rows[index].Cells[1].Value);
                    row[2] = mGrid.Rows[index++].Cells[2].Value;
                }
            }
        }
    }
}
