// Stands in for Bentley.GeometryNET.DPoint3d (Bentley's i-model .NET API, which can't be had here).
namespace Bentley.GeometryNET
{
    /// <summary>
    /// A point in space.
    /// </summary>
    public struct DPoint3d
    {
        /// <summary>
        /// Initializes the point from its coordinates.
        /// </summary>
        public DPoint3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// Gets the x coordinate.
        /// </summary>
        public double X { get; }

        /// <summary>
        /// Gets the y coordinate.
        /// </summary>
        public double Y { get; }

        /// <summary>
        /// Gets the z coordinate.
        /// </summary>
        public double Z { get; }
    }
}
