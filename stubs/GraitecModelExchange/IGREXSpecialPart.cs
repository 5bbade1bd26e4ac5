// Stands in for GREX's IGREXSpecialPart (GraitecModelExchange, Graitec's COM library): only the members GraitecImport calls.
namespace GraitecModelExchange
{
    /// <summary>
    /// A special part: a solid of its own shape.
    /// </summary>
    public interface IGREXSpecialPart
    {
        /// <summary>
        /// Gets the identifier.
        /// </summary>
        int ID { get; }

        /// <summary>
        /// Gets the number.
        /// </summary>
        int Number { get; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the role.
        /// </summary>
        string Role { get; }

        /// <summary>
        /// Gets the material.
        /// </summary>
        GREXMaterial Material { get; }

        /// <summary>
        /// Gets the phase.
        /// </summary>
        string Phase { get; }
    }
}
