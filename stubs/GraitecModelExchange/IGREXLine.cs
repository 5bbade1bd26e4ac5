// Stands in for GREX's IGREXLine (GraitecModelExchange, Graitec's COM library): only the members GraitecImport calls.
namespace GraitecModelExchange
{
    /// <summary>
    /// A linear part: beam, column, poly-beam or footing.
    /// </summary>
    public interface IGREXLine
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
        /// Gets the phase.
        /// </summary>
        string Phase { get; }

        /// <summary>
        /// Gets the material.
        /// </summary>
        GREXMaterial Material { get; }

        /// <summary>
        /// Gets the section at the start.
        /// </summary>
        GREXSection SectionStart { get; }

        /// <summary>
        /// Gets the start point of the system line (m).
        /// </summary>
        GREXGeometryPoint CADStart { get; }

        /// <summary>
        /// Gets the end point of the system line (m).
        /// </summary>
        GREXGeometryPoint CADEnd { get; }

        /// <summary>
        /// Gets the local and global offsets at the start (m).
        /// </summary>
        void get_OffsetStart(ref double local, ref double global);

        /// <summary>
        /// Gets the local and global offsets at the end (m).
        /// </summary>
        void get_OffsetEnd(ref double local, ref double global);
    }
}
