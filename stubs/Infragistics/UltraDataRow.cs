// Stands in for Infragistics.Win.UltraWinDataSource.UltraDataRow (Infragistics' WinForms suite, which can't be had here).
namespace Infragistics.Win.UltraWinDataSource
{
    /// <summary>
    /// A row of an <see cref="UltraDataSource"/>: a value a column.
    /// </summary>
    public class UltraDataRow
    {
        private readonly object[] mCellValues;

        internal UltraDataRow(object[] cellValues)
        {
            mCellValues = (object[])cellValues.Clone();
        }

        /// <summary>
        /// Gets or sets the value in a column.
        /// </summary>
        /// <param name="columnIndex">the column</param>
        public object this[int columnIndex]
        {
            get { return mCellValues[columnIndex]; }
            set { mCellValues[columnIndex] = value; }
        }
    }
}
