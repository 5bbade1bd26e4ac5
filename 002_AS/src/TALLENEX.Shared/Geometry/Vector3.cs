using System;

namespace TALLENEX.Shared.Geometry
{
    /// <summary>
    /// A point or direction in space, in millimetres. For vectors <c>*</c> is the cross product and <c>%</c> the dot product.
    /// </summary>
    [Serializable]
    public struct Vector3
    {
        /// <summary>
        /// The origin.
        /// </summary>
        public static readonly Vector3 Zero = new Vector3(0, 0, 0);

        /// <summary>
        /// The vector (1, 1, 1).
        /// </summary>
        public static readonly Vector3 One = new Vector3(1, 1, 1);

        /// <summary>
        /// The unit X axis.
        /// </summary>
        public static readonly Vector3 XAxis = new Vector3(1, 0, 0);

        /// <summary>
        /// The unit Y axis.
        /// </summary>
        public static readonly Vector3 YAxis = new Vector3(0, 1, 0);

        /// <summary>
        /// The unit Z axis.
        /// </summary>
        public static readonly Vector3 ZAxis = new Vector3(0, 0, 1);

        /// <summary>
        /// The X co-ordinate.
        /// </summary>
        public double X;

        /// <summary>
        /// The Y co-ordinate.
        /// </summary>
        public double Y;

        /// <summary>
        /// The Z co-ordinate.
        /// </summary>
        public double Z;

        /// <summary>
        /// Initializes a vector from its co-ordinates.
        /// </summary>
        public Vector3(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// Initializes a vector from an array holding X, Y and Z.
        /// </summary>
        public Vector3(double[] xyz)
        {
            X = xyz[0];
            Y = xyz[1];
            Z = xyz[2];
        }

        /// <summary>
        /// Initializes a vector from a plane vector and a height.
        /// </summary>
        public Vector3(Vector2 xy, double z)
        {
            X = xy.X;
            Y = xy.Y;
            Z = z;
        }

        /// <summary>
        /// Gets the length of the vector.
        /// </summary>
        public double Length()
        {
            return Math.Sqrt(LengthSquared());
        }

        /// <summary>
        /// Gets the square of the length of the vector.
        /// </summary>
        public double LengthSquared()
        {
            return X * X + Y * Y + Z * Z;
        }

        /// <summary>
        /// Returns a unit vector in the same direction; the zero vector stays zero.
        /// </summary>
        public Vector3 GetNormalizedCopy()
        {
            Vector3 copy = this;
            copy.Normalize();
            return copy;
        }

        /// <summary>
        /// Makes this vector a unit vector in the same direction; the zero vector stays zero.
        /// </summary>
        public void Normalize()
        {
            double length = Length();
            if (length > 0.0)
            {
                X /= length;
                Y /= length;
                Z /= length;
            }
        }

        /// <summary>
        /// Gets the dot product with another vector.
        /// </summary>
        public double DotProduct(Vector3 other)
        {
            return X * other.X + Y * other.Y + Z * other.Z;
        }

        /// <summary>
        /// Gets the distance from this point to another.
        /// </summary>
        public double DistanceToPoint(Vector3 point)
        {
            return (point - this).Length();
        }

        /// <summary>
        /// Gets the shortest rotation that turns this direction onto the target direction.
        /// </summary>
        public Quaternion GetRotationTo(Vector3 target)
        {
            Vector3 from = GetNormalizedCopy();
            Vector3 to = target.GetNormalizedCopy();
            double cosine = from % to;
            if (cosine < -1.0 + 1e-12)
            {
                Vector3 axis = from * XAxis;
                if (axis.LengthSquared() < 1e-12)
                {
                    axis = from * YAxis;
                }
                return Quaternion.FromAxisAngle(axis, Math.PI);
            }
            Vector3 cross = from * to;
            Quaternion rotation = new Quaternion(1.0 + cosine, cross.X, cross.Y, cross.Z);
            rotation.Normalize();
            return rotation;
        }

        /// <summary>
        /// Adds two vectors.
        /// </summary>
        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        /// <summary>
        /// Subtracts one vector from another.
        /// </summary>
        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }

        /// <summary>
        /// Negates a vector.
        /// </summary>
        public static Vector3 operator -(Vector3 a)
        {
            return new Vector3(-a.X, -a.Y, -a.Z);
        }

        /// <summary>
        /// The cross product of two vectors.
        /// </summary>
        public static Vector3 operator *(Vector3 a, Vector3 b)
        {
            return new Vector3(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        }

        /// <summary>
        /// The dot product of two vectors.
        /// </summary>
        public static double operator %(Vector3 a, Vector3 b)
        {
            return a.DotProduct(b);
        }

        /// <summary>
        /// Scales a vector.
        /// </summary>
        public static Vector3 operator *(Vector3 a, double s)
        {
            return new Vector3(a.X * s, a.Y * s, a.Z * s);
        }

        /// <summary>
        /// Scales a vector.
        /// </summary>
        public static Vector3 operator *(double s, Vector3 a)
        {
            return a * s;
        }

        /// <summary>
        /// Divides a vector by a scalar.
        /// </summary>
        public static Vector3 operator /(Vector3 a, double s)
        {
            return new Vector3(a.X / s, a.Y / s, a.Z / s);
        }

        /// <summary>
        /// Tests two vectors for exact equality.
        /// </summary>
        public static bool operator ==(Vector3 a, Vector3 b)
        {
            return a.X == b.X && a.Y == b.Y && a.Z == b.Z;
        }

        /// <summary>
        /// Tests two vectors for inequality.
        /// </summary>
        public static bool operator !=(Vector3 a, Vector3 b)
        {
            return !(a == b);
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            return obj is Vector3 && (Vector3)obj == this;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return (X.GetHashCode() * 397 ^ Y.GetHashCode()) * 397 ^ Z.GetHashCode();
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            return string.Format("({0}, {1}, {2})", X, Y, Z);
        }
    }
}
