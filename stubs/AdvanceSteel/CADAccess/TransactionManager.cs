// Stands in for Advance Steel's transaction manager.
using Autodesk.AdvanceSteel.DocumentManagement;

namespace Autodesk.AdvanceSteel.CADAccess
{
    /// <summary>
    /// Starts transactions on the current drawing.
    /// </summary>
    public static class TransactionManager
    {
        /// <summary>
        /// Starts a transaction on the current drawing.
        /// </summary>
        public static Transaction StartTransaction()
        {
            return new Transaction(DocumentManager.GetCurrentDocument().CurrentDatabase);
        }
    }
}
