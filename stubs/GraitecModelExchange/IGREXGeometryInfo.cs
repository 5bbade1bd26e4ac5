// Stands in for GREX's IGREXGeometryInfo (GraitecModelExchange, Graitec's COM library): only the members GraitecImport calls.
namespace GraitecModelExchange
{
    /// <summary>
    /// The sizes of a part, in SI units (m, m², m³, kg).
    /// </summary>
    public interface IGREXGeometryInfo
    {
        /// <summary>
        /// Gets the length.
        /// </summary>
        double Length { get; }

        /// <summary>
        /// Gets the width.
        /// </summary>
        double Width { get; }

        /// <summary>
        /// Gets the height.
        /// </summary>
        double Height { get; }

        /// <summary>
        /// Gets the painted area.
        /// </summary>
        double PaintedArea { get; }

        /// <summary>
        /// Gets the volume.
        /// </summary>
        double Volume { get; }

        /// <summary>
        /// Gets the exact weight.
        /// </summary>
        double ExactWeight { get; }

        /// <summary>
        /// Gets the centre of gravity.
        /// </summary>
        GREXGeometryPoint GravityCenter { get; }
    }
}
