// Stands in for ASBReps' message box: a WinForms message box.
using System.Windows.Forms;

namespace ASBReps
{
    /// <summary>
    /// Shows messages.
    /// </summary>
    public static class dlpMessageBox
    {
        /// <summary>
        /// Shows a message with a caption.
        /// </summary>
        public static void Show(string text, string caption)
        {
            MessageBox.Show(text, caption);
        }
    }
}
