// Stands in for ASBReps' grids, kept in the AutoCAD drawing with their names, and the grid manager that names them.
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace ASBReps.AS.ReusableObjects
{
    /// <summary>
    /// A grid in a drawing.
    /// </summary>
    public sealed class dlpGrid : DBObject
    {
        internal string mName = string.Empty;

        private dlpGrid()
        {
        }

        /// <summary>Gets the grid's id in the drawing.</summary>
        public ObjectId ObjectId
        {
            get { return mId; }
        }

        /// <summary>
        /// Makes a grid in a drawing.
        /// </summary>
        public static dlpGrid Create(Database database)
        {
            dlpGrid grid = new dlpGrid();
            database.Add(grid);
            return grid;
        }

        /// <summary>
        /// Gets the grid of an id in the active drawing; a COMException if the id is of no grid.
        /// </summary>
        internal static dlpGrid Find(ObjectId id)
        {
            DBObject item;
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.mObjects.TryGetValue(id.mId, out item);
            if (!(item is dlpGrid))
            {
                throw new COMException("The object is not a grid.");
            }

            return (dlpGrid)item;
        }

        public override string ToString()
        {
            return "Grid \"" + mName + "\"";
        }
    }

    /// <summary>
    /// Names grids.
    /// </summary>
    public static class dlpGridManager
    {
        /// <summary>
        /// Names a grid.
        /// </summary>
        public static void SetName(dlpGrid grid, string name)
        {
            grid.mName = name;
        }
    }
}
