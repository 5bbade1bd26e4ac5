// Stands in for ODA Teigha's OdDbObjectId: here it holds the object itself.
using System;
using Teigha.Core;

namespace Teigha.TD
{
    /// <summary>
    /// Names an object of a drawing; the object is opened through it.
    /// </summary>
    public sealed class OdDbObjectId
    {
        private readonly OdDbObject mObject;

        internal OdDbObjectId(OdDbObject dbObject)
        {
            mObject = dbObject;
        }

        /// <summary>
        /// Opens the object.
        /// </summary>
        /// <exception cref="InvalidOperationException">the id names no object</exception>
        public OdDbObject safeOpenObject()
        {
            if (mObject == null)
            {
                throw new InvalidOperationException("eNullObjectId: the id names no object.");
            }

            return mObject;
        }

        /// <summary>
        /// Opens the object, or gets null when the id names none.
        /// </summary>
        public OdDbObject openObject()
        {
            return mObject;
        }
    }
}
