// Stands in for GREX's eApprovalStatus (GraitecModelExchange, Graitec's COM library): only the members GraitecImport calls.
namespace GraitecModelExchange
{
    /// <summary>
    /// The approval status of an assembly.
    /// </summary>
    public enum eApprovalStatus
    {
        /// <summary>Not set.</summary>
        asNotSet,
        /// <summary>Revised.</summary>
        asRevised,
        /// <summary>Approved with comments.</summary>
        asComment,
        /// <summary>Approved.</summary>
        asApproved,
        /// <summary>Rejected.</summary>
        asRejected
    }
}
