// Stands in for Infragistics.Win.UltraWinDataSource.UltraDataSource (Infragistics' WinForms suite, which can't be had here).
namespace Infragistics.Win.UltraWinDataSource
{
    /// <summary>
    /// A data source of rows of values, which a grid shows and edits.
    /// </summary>
    public class UltraDataSource
    {
        private readonly UltraDataRowsCollection mRows = new UltraDataRowsCollection();

        /// <summary>
        /// Gets the rows.
        /// </summary>
        public UltraDataRowsCollection Rows
        {
            get { return mRows; }
        }
    }
}
