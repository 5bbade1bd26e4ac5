// Stands in for Advance Steel's ConstructionElement: an object with a role.
using Autodesk.AdvanceSteel.CADAccess;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
    /// <summary>
    /// An object of the steel construction.
    /// </summary>
    public class ConstructionElement : FilerObject
    {
        /// <summary>
        /// The approval states of a part.
        /// </summary>
        public enum eApprovalStatus
        {
            kNotSet, kRevised, kComment, kApproved, kRejected
        }

        /// <summary>
        /// Gets the object's role (Beam, Plate, ...).
        /// </summary>
        public string RoleDescription
        {
            get { return Text("RoleDescription"); }
        }
    }
}
