// Stands in for ODA Teigha's OdGeVector3d.
namespace Teigha.Core
{
    /// <summary>
    /// A 3D vector.
    /// </summary>
    public sealed class OdGeVector3d
    {
        /// <summary>
        /// Initializes a vector.
        /// </summary>
        public OdGeVector3d(double x, double y, double z)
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

        /// <summary>Gets the length.</summary>
        public double length()
        {
            return System.Math.Sqrt(x * x + y * y + z * z);
        }

        internal OdGeVector3d Cross(OdGeVector3d other)
        {
            return new OdGeVector3d(y * other.z - z * other.y, z * other.x - x * other.z, x * other.y - y * other.x);
        }

        internal OdGeVector3d Normal()
        {
            double length = System.Math.Sqrt(x * x + y * y + z * z);
            return new OdGeVector3d(x / length, y / length, z / length);
        }
    }
}
