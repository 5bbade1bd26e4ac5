// Stands in for ASBReps' plug-in dialog: a WinForms form, which the sample makes and closes without showing.
using System.Windows.Forms;

namespace ASBReps.UI
{
    /// <summary>
    /// The dialog that runs ASBReps plug-ins.
    /// </summary>
    public class dlpExecutePlugin : Form
    {
        /// <summary>
        /// Makes the dialog.
        /// </summary>
        public dlpExecutePlugin()
        {
            Text = "ASBReps plug-ins";
        }
    }
}
