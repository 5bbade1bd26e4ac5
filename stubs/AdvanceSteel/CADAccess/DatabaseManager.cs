// Stands in for Advance Steel's database manager: objects by id, and the id of an object's entity in the drawing.
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.DocumentManagement;

namespace Autodesk.AdvanceSteel.CADAccess
{
    /// <summary>
    /// Opens objects of the current drawing.
    /// </summary>
    public static class DatabaseManager
    {
        /// <summary>
        /// Opens the object of an id, or gives null.
        /// </summary>
        public static FilerObject Open(ObjectId id, FilerObject.eOpenMode mode)
        {
            return DocumentManager.GetCurrentDocument().CurrentDatabase.Find(id.Handle);
        }

        /// <summary>
        /// Gets the id of an object, which leads to its entity in the AutoCAD drawing.
        /// </summary>
        public static ObjectId GetReprId(FilerObject item)
        {
            return new ObjectId(item);
        }
    }
}
