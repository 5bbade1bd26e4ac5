// Stands in for ODA Teigha's OdDbDictionary (an entity's field dictionary; the stand-in reads no fields, so none is made).
using System.Collections.Generic;

namespace Teigha.TD
{
    /// <summary>
    /// Named objects of a drawing.
    /// </summary>
    public sealed class OdDbDictionary : OdDbObject
    {
        private readonly List<OdDbObjectId> mIds = new List<OdDbObjectId>();

        /// <summary>
        /// Gets an iterator over the entries.
        /// </summary>
        public OdDbDictionaryIterator newIterator()
        {
            return new OdDbDictionaryIterator(mIds);
        }
    }
}
