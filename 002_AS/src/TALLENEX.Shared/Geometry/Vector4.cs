using System;

namespace TALLENEX.Shared.Geometry
{
    /// <summary>
    /// A four-component vector: a column of a <see cref="Matrix4"/>, or an axis and an angle.
    /// </summary>
    [Serializable]
    public struct Vector4
    {
        /// <summary>
        /// The X component.
        /// </summary>
        public double X;

        /// <summary>
        /// The Y component.
        /// </summary>
        public double Y;

        /// <summary>
        /// The Z component.
        /// </summary>
        public double Z;

        /// <summary>
        /// The W component.
        /// </summary>
        public double W;

        /// <summary>
        /// Initializes a vector from its components.
        /// </summary>
        public Vector4(double x, double y, double z, double w)
        {
            X = x;
            Y = y;
            Z = z;
            W = w;
        }

        /// <summary>
        /// Initializes a vector from an array holding X, Y, Z and W.
        /// </summary>
        public Vector4(double[] xyzw)
        {
            X = xyzw[0];
            Y = xyzw[1];
            Z = xyzw[2];
            W = xyzw[3];
        }
    }
}
