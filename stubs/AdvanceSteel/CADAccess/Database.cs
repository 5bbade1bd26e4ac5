// Stands in for Advance Steel's database of a drawing: its objects, its units, and (the stand-in's own) the objects the user
// will pick and the number of locks held.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AdvanceSteel.DotNetRoots.Units;

namespace Autodesk.AdvanceSteel.CADAccess
{
    /// <summary>
    /// The Advance Steel objects of a drawing.
    /// </summary>
    public sealed class Database : IDisposable
    {
        internal readonly List<FilerObject> mObjects = new List<FilerObject>();
        internal readonly List<FilerObject> mSelection = new List<FilerObject>();
        internal UnitsSet mUnits;
        internal string mDrawingPath;
        internal int mLocks;

        /// <summary>
        /// Gets the drawing's units.
        /// </summary>
        public UnitsSet Units
        {
            get { return mUnits; }
        }

        /// <summary>
        /// Does nothing: the database lives as long as its drawing, and callers dispose only their use of it.
        /// </summary>
        public void Dispose()
        {
        }

        internal FilerObject Find(string handle)
        {
            return mObjects.FirstOrDefault(x => string.Equals(x.Handle, handle, StringComparison.OrdinalIgnoreCase));
        }
    }
}
