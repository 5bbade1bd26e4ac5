// Stands in for AutoCAD's documents: the open drawing (its name, database, transactions and editor) and the collection of them.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.AutoCAD.ApplicationServices
{
    /// <summary>
    /// An open drawing.
    /// </summary>
    public sealed class Document
    {
        internal Document(string name, Database database)
        {
            Name = name;
            Database = database;
            TransactionManager = new TransactionManager(database);
            Editor = new Editor(this);
        }

        /// <summary>Gets the drawing's path.</summary>
        public string Name { get; }

        /// <summary>Gets the drawing's database.</summary>
        public Database Database { get; }

        /// <summary>Gets the drawing's transaction manager.</summary>
        public TransactionManager TransactionManager { get; }

        /// <summary>Gets the drawing's editor.</summary>
        public Editor Editor { get; }
    }

    /// <summary>
    /// The open drawings.
    /// </summary>
    public sealed class DocumentCollection
    {
        /// <summary>Gets the active drawing.</summary>
        public Document MdiActiveDocument { get; internal set; }

        /// <summary>Gets the current drawing (the active one).</summary>
        public Document CurrentDocument
        {
            // This stub always gives the active drawing, while AutoCAD's current document can
            // differ from it.
            get { return MdiActiveDocument; }
        }
    }
}
