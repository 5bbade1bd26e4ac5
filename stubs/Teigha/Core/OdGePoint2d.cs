// Stands in for ODA Teigha's OdGePoint2d.
namespace Teigha.Core
{
    /// <summary>
    /// A 2D point.
    /// </summary>
    public sealed class OdGePoint2d
    {
        /// <summary>
        /// Initializes a point.
        /// </summary>
        public OdGePoint2d(double x, double y)
        {
            this.x = x;
            this.y = y;
        }

        /// <summary>Gets or sets the X coordinate.</summary>
        public double x { get; set; }

        /// <summary>Gets or sets the Y coordinate.</summary>
        public double y { get; set; }
    }
}
