// Stands in for Bentley.GeometryNET.DVector3d (Bentley's i-model .NET API, which can't be had here).
namespace Bentley.GeometryNET
{
    /// <summary>
    /// A vector in space (also an RGB colour, 0 to 1).
    /// </summary>
    public struct DVector3d
    {
        /// <summary>
        /// Initializes the vector from its coordinates.
        /// </summary>
        public DVector3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// Gets the x component.
        /// </summary>
        public double X { get; }

        /// <summary>
        /// Gets the y component.
        /// </summary>
        public double Y { get; }

        /// <summary>
        /// Gets the z component.
        /// </summary>
        public double Z { get; }
    }
}
