// Stands in for Bentley.GeometryNET.Angle (Bentley's i-model .NET API, which can't be had here).
using System;

namespace Bentley.GeometryNET
{
    /// <summary>
    /// An angle.
    /// </summary>
    public struct Angle
    {
        /// <summary>
        /// Initializes the angle from radians.
        /// </summary>
        public Angle(double radians)
        {
            Radians = radians;
        }

        /// <summary>
        /// Gets the angle in radians.
        /// </summary>
        public double Radians { get; }

        /// <summary>
        /// Gets the angle in degrees.
        /// </summary>
        public double Degrees
        {
            get { return Radians * 180.0 / Math.PI; }
        }
    }
}
