// Stands in for Advance Steel's transaction: the values of the drawing's objects are put back when it ends uncommitted.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.AdvanceSteel.CADAccess
{
    /// <summary>
    /// A transaction on the current drawing.
    /// </summary>
    public sealed class Transaction : IDisposable
    {
        private readonly Dictionary<FilerObject, Dictionary<string, string>> mValuesBefore;
        private bool mCommitted;

        internal Transaction(Database database)
        {
            mValuesBefore = database.mObjects.ToDictionary(x => x, x => new Dictionary<string, string>(x.mValues));
        }

        /// <summary>
        /// Keeps the changes.
        /// </summary>
        public void Commit()
        {
            mCommitted = true;
        }

        /// <summary>
        /// Ends the transaction, putting the values back unless it was committed.
        /// </summary>
        public void Dispose()
        {
            if (!mCommitted)
            {
                foreach (KeyValuePair<FilerObject, Dictionary<string, string>> item in mValuesBefore)
                {
                    item.Key.mValues = item.Value;
                }
            }

            mCommitted = true;
        }
    }
}
