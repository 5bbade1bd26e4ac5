// Stands in for Advance Steel's user interaction: the objects the user picks are those the model file marks Selected.
using System.Collections.Generic;
using System.Linq;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.DocumentManagement;

namespace Autodesk.AdvanceSteel.CADAccess
{
    /// <summary>
    /// Asks the user for objects.
    /// </summary>
    public static class UserInteraction
    {
        /// <summary>
        /// Gets the objects the user picks.
        /// </summary>
        public static IEnumerable<ObjectId> SelectObjects()
        {
            return DocumentManager.GetCurrentDocument().CurrentDatabase.mSelection.Select(x => new ObjectId(x)).ToList();
        }
    }
}
