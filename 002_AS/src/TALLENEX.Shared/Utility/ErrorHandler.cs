using System.Windows.Forms;

namespace TALLENEX.Shared.Utility
{
    /// <summary>
    /// Tells the user about errors.
    /// </summary>
    public class ErrorHandler
    {
        private static readonly ErrorHandler mInstance = new ErrorHandler();

        private ErrorHandler()
        {
        }

        /// <summary>
        /// The one error handler.
        /// </summary>
        public static ErrorHandler Instance
        {
            get { return mInstance; }
        }

        /// <summary>
        /// Shows an error in a message box, without writing it to the log.
        /// </summary>
        /// <param name="message">the error</param>
        public void ReportErrorMessageBoxNoLog(string message)
        {
            MessageBox.Show(message, ProductData.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
