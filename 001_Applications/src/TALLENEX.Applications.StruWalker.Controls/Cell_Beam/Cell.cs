using TALLENEX.Shared.Geometry;

namespace TALLENEX.Applications.StruWalker.Controls.Cell_Beam
{
    /// <summary>
    /// A cell of a cellular beam: a circular web opening, or one end of an elongated one.
    /// </summary>
    public class Cell
    {
        /// <summary>
        /// Initializes a cell.
        /// </summary>
        /// <param name="centre">its centre in the web's DSTV coordinates</param>
        /// <param name="radius">its radius</param>
        public Cell(Vector2 centre, double radius)
        {
            Centre = centre;
            // Both properties are get-only, so a cell's centre and radius cannot change after
            // construction.
            Radius = radius;
        }

        /// <summary>
        /// Gets the centre.
        /// </summary>
        public Vector2 Centre { get; }

        /// <summary>
        /// Gets the radius.
        /// </summary>
        public double Radius { get; }
    }
}
