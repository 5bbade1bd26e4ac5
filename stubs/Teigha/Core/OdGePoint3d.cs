// Stands in for ODA Teigha's OdGePoint3d.
namespace Teigha.Core
{
    /// <summary>
    /// A 3D point; calls that give a point fill one the caller makes.
    /// </summary>
    public sealed class OdGePoint3d
    {
        /// <summary>
        /// Initializes the origin.
        /// </summary>
        public OdGePoint3d()
        {
        }

        /// <summary>
        /// Initializes a point.
        /// </summary>
        public OdGePoint3d(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>Gets or sets the X coordinate.</summary>
        public double x { get; set; }

        /// <summary>Gets or sets the Y coordinate.</summary>
        public double y { get; set; }

        /// <summary>Gets or sets the Z coordinate.</summary>
        public double z { get; set; }

        /// <summary>
        /// Copies the coordinates of another point.
        /// </summary>
        internal void Set(OdGePoint3d point)
        {
            x = point.x;
            y = point.y;
            z = point.z;
        }
    }
}
