// Stands in for Advance Steel's document: a drawing's Advance Steel database and its AutoCAD database.
using Autodesk.AdvanceSteel.CADAccess;

namespace Autodesk.AdvanceSteel.DocumentManagement
{
    /// <summary>
    /// A drawing.
    /// </summary>
    public sealed class Document
    {
        internal Document(Database database, Autodesk.AutoCAD.DatabaseServices.Database drawing)
        {
            CurrentDatabase = database;
            CurrentCADDatabase = drawing;
        }

        /// <summary>Gets the drawing's Advance Steel database.</summary>
        public Database CurrentDatabase { get; }

        /// <summary>Gets the drawing's AutoCAD database.</summary>
        public Autodesk.AutoCAD.DatabaseServices.Database CurrentCADDatabase { get; }
    }
}
