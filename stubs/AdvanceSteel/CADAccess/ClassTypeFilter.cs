// Stands in for Advance Steel's class filter of a database iterator.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.AdvanceSteel.CADAccess
{
    /// <summary>
    /// The kinds of object an iterator returns.
    /// </summary>
    public sealed class ClassTypeFilter : IDisposable
    {
        private readonly List<FilerObject.eObjectType> mAccepted = new List<FilerObject.eObjectType>();

        /// <summary>
        /// Accepts the objects of a kind and of the kinds derived from it.
        /// </summary>
        public void AppendAcceptedBaseClass(FilerObject.eObjectType type)
        {
            mAccepted.Add(type);
        }

        /// <summary>
        /// Does nothing.
        /// </summary>
        public void Dispose()
        {
        }

        internal bool Accepts(FilerObject item)
        {
            return mAccepted.Any(item.IsKindOf);
        }
    }
}
