using System.IO;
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
        /// Where a program without windows (a console start) has errors written instead of shown; null shows message boxes.
        /// </summary>
        public TextWriter MessageWriter { get; set; }

        /// <summary>
        /// Shows an error in a message box, without writing it to the log.
        /// </summary>
        /// <param name="message">the error</param>
        public void ReportErrorMessageBoxNoLog(string message)
        {
            if (MessageWriter != null)
            {
                MessageWriter.WriteLine(message);
                return;
            }

            MessageBox.Show(message, ProductData.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
