// Stands in for AutoCAD's transaction and its manager: objects of the drawing by id; what was added to the drawing in a
// transaction that ends uncommitted is taken out again.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// A transaction on a drawing.
    /// </summary>
    public sealed class Transaction : IDisposable
    {
        private readonly Database mDatabase;
        private readonly HashSet<IntPtr> mIdsBefore;
        private bool mCommitted;

        internal Transaction(Database database)
        {
            mDatabase = database;
            mIdsBefore = new HashSet<IntPtr>(database.mObjects.Keys);
        }

        /// <summary>
        /// Gets the object of an id, or null.
        /// </summary>
        public DBObject GetObject(ObjectId id, OpenMode mode)
        {
            DBObject item;
            return mDatabase.mObjects.TryGetValue(id.mId, out item) ? item : null;
        }

        /// <summary>
        /// Keeps the changes.
        /// </summary>
        public void Commit()
        {
            mCommitted = true;
        }

        /// <summary>
        /// Ends the transaction, taking out what it added unless it was committed.
        /// </summary>
        public void Dispose()
        {
            if (!mCommitted)
            {
                foreach (IntPtr id in mDatabase.mObjects.Keys.Where(x => !mIdsBefore.Contains(x)).ToList())
                {
                    mDatabase.mObjects.Remove(id);
                }
            }

            mCommitted = true;
        }
    }

    /// <summary>
    /// Starts transactions on a drawing.
    /// </summary>
    public sealed class TransactionManager
    {
        private readonly Database mDatabase;

        internal TransactionManager(Database database)
        {
            mDatabase = database;
        }

        /// <summary>
        /// Starts a transaction.
        /// </summary>
        public Transaction StartTransaction()
        {
            return new Transaction(mDatabase);
        }
    }
}
