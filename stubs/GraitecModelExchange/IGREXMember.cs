// Stands in for GREX's IGREXMember (GraitecModelExchange, Graitec's COM library): only the members GraitecImport calls.
namespace GraitecModelExchange
{
    /// <summary>
    /// A part of the model with a role and a phase.
    /// </summary>
    public interface IGREXMember
    {
        /// <summary>
        /// Gets the role.
        /// </summary>
        string Role { get; }

        /// <summary>
        /// Gets the phase.
        /// </summary>
        string Phase { get; }
    }
}
