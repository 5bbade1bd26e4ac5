// Stands in for Advance Steel's database iterator: it walks the entities of an AutoCAD drawing and returns the Advance Steel
// objects they stand for.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AdvanceSteel.DocumentManagement;

namespace Autodesk.AdvanceSteel.CADAccess
{
    /// <summary>
    /// Walks the Advance Steel objects of a drawing that a filter accepts.
    /// </summary>
    public sealed class DatabaseIterator : IDisposable
    {
        private readonly IEnumerator<FilerObject> mObjects;

        /// <summary>
        /// Starts before the first object of the drawing that the filter accepts.
        /// </summary>
        public DatabaseIterator(Autodesk.AutoCAD.DatabaseServices.Database database, ClassTypeFilter filter)
        {
            Database objects = DocumentManager.GetCurrentDocument().CurrentDatabase;
            mObjects = database.mObjects.Keys.Select(x => objects.mObjects.FirstOrDefault(o => o.mReprId.mId == x))
                                        .Where(x => x != null && filter.Accepts(x)).ToList().GetEnumerator();
        }

        /// <summary>
        /// Gets the next object, or null after the last.
        /// </summary>
        public FilerObject Next
        {
            get { return mObjects.MoveNext() ? mObjects.Current : null; }
        }

        /// <summary>
        /// Does nothing.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
