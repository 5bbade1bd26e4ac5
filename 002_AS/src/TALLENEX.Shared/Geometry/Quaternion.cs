using System;

namespace TALLENEX.Shared.Geometry
{
    /// <summary>
    /// A rotation held as a unit quaternion.
    /// </summary>
    [Serializable]
    public struct Quaternion
    {
        private double mW;
        private double mX;
        private double mY;
        private double mZ;

        /// <summary>
        /// Initializes a quaternion from its scalar and vector parts.
        /// </summary>
        public Quaternion(double w, double x, double y, double z)
        {
            mW = w;
            mX = x;
            mY = y;
            mZ = z;
        }

        /// <summary>
        /// Gets the rotation by an angle in radians about an axis.
        /// </summary>
        public static Quaternion FromAxisAngle(Vector3 axis, double radians)
        {
            Vector3 unit = axis.GetNormalizedCopy() * Math.Sin(radians / 2.0);
            return new Quaternion(Math.Cos(radians / 2.0), unit.X, unit.Y, unit.Z);
        }

        /// <summary>
        /// Scales the quaternion to unit length.
        /// </summary>
        public void Normalize()
        {
            double length = Math.Sqrt(mW * mW + mX * mX + mY * mY + mZ * mZ);
            mW /= length;
            mX /= length;
            mY /= length;
            mZ /= length;
        }

        /// <summary>
        /// Gets the rotation as a matrix.
        /// </summary>
        public Matrix3 GetRotationMatrix()
        {
            Matrix3 matrix = new Matrix3();
            matrix.Column1 = this * Vector3.XAxis;
            matrix.Column2 = this * Vector3.YAxis;
            matrix.Column3 = this * Vector3.ZAxis;
            return matrix;
        }

        /// <summary>
        /// Rotates a vector.
        /// </summary>
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Vector3 u = new Vector3(q.mX, q.mY, q.mZ);
            Vector3 t = 2.0 * (u * v);
            return v + q.mW * t + u * t;
        }
    }
}
