using System;

namespace TALLENEX.Shared.Geometry
{
    /// <summary>
    /// A point or direction in the plane.
    /// </summary>
    [Serializable]
    public struct Vector2
    {
        /// <summary>
        /// The X co-ordinate.
        /// </summary>
        public double X;

        /// <summary>
        /// The Y co-ordinate.
        /// </summary>
        public double Y;

        /// <summary>
        /// Initializes a vector from its co-ordinates.
        /// </summary>
        public Vector2(double x, double y)
        {
            X = x;
            Y = y;
        }

        /// <summary>
        /// Initializes a vector from an array holding X and Y.
        /// </summary>
        public Vector2(double[] xy)
        {
            X = xy[0];
            Y = xy[1];
        }

        /// <summary>
        /// Initializes a copy of another vector.
        /// </summary>
        public Vector2(Vector2 other)
        {
            X = other.X;
            Y = other.Y;
        }

        /// <summary>
        /// Gets the length of the vector.
        /// </summary>
        public double Length()
        {
            return Math.Sqrt(X * X + Y * Y);
        }

        /// <summary>
        /// Adds two vectors.
        /// </summary>
        public static Vector2 operator +(Vector2 a, Vector2 b)
        {
            return new Vector2(a.X + b.X, a.Y + b.Y);
        }

        /// <summary>
        /// Subtracts one vector from another.
        /// </summary>
        public static Vector2 operator -(Vector2 a, Vector2 b)
        {
            return new Vector2(a.X - b.X, a.Y - b.Y);
        }

        /// <summary>
        /// Scales a vector.
        /// </summary>
        public static Vector2 operator *(Vector2 a, double s)
        {
            return new Vector2(a.X * s, a.Y * s);
        }

        /// <summary>
        /// Tests two vectors for exact equality.
        /// </summary>
        public static bool operator ==(Vector2 a, Vector2 b)
        {
            return a.X == b.X && a.Y == b.Y;
        }

        /// <summary>
        /// Tests two vectors for inequality.
        /// </summary>
        public static bool operator !=(Vector2 a, Vector2 b)
        {
            return !(a == b);
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            return obj is Vector2 && (Vector2)obj == this;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return X.GetHashCode() * 397 ^ Y.GetHashCode();
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            return string.Format("({0}, {1})", X, Y);
        }
    }
}
