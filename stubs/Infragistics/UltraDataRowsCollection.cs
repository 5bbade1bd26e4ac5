// Stands in for Infragistics.Win.UltraWinDataSource.UltraDataRowsCollection (Infragistics' WinForms suite, which can't be had here).
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinDataSource
{
    /// <summary>
    /// The rows of an <see cref="UltraDataSource"/>, in the order they were added.
    /// </summary>
    public class UltraDataRowsCollection : IEnumerable
    {
        private readonly List<UltraDataRow> mRows = new List<UltraDataRow>();

        /// <summary>
        /// Gets the number of rows.
        /// </summary>
        public int Count
        {
            get { return mRows.Count; }
        }

        /// <summary>
        /// Adds a row holding the values of its cells, one a column.
        /// </summary>
        /// <param name="cellValues">the values</param>
        /// <returns>the row added</returns>
        public UltraDataRow Add(params object[] cellValues)
        {
            UltraDataRow row = new UltraDataRow(cellValues);
            mRows.Add(row);
            return row;
        }

        /// <summary>
        /// Gets an enumerator over the rows.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return mRows.GetEnumerator();
        }
    }
}
