using System;

namespace TALLENEX.Shared.Geometry
{
    /// <summary>
    /// A 3 x 3 matrix acting on column vectors (v' = M * v); a rotation's columns are the rotated X, Y and Z axes.
    /// </summary>
    [Serializable]
    public struct Matrix3
    {
        /// <summary>
        /// The identity matrix.
        /// </summary>
        public static readonly Matrix3 Identity = AxesRotation(Vector3.XAxis, Vector3.YAxis, Vector3.ZAxis);

        private Vector3 mColumn1;
        private Vector3 mColumn2;
        private Vector3 mColumn3;

        /// <summary>
        /// Gets or sets the first column.
        /// </summary>
        public Vector3 Column1
        {
            get { return mColumn1; }
            set { mColumn1 = value; }
        }

        /// <summary>
        /// Gets or sets the second column.
        /// </summary>
        public Vector3 Column2
        {
            get { return mColumn2; }
            set { mColumn2 = value; }
        }

        /// <summary>
        /// Gets or sets the third column.
        /// </summary>
        public Vector3 Column3
        {
            get { return mColumn3; }
            set { mColumn3 = value; }
        }

        /// <summary>
        /// Gets the matrix whose columns are the given axes: it turns local co-ordinates into global ones.
        /// </summary>
        public static Matrix3 AxesRotation(Vector3 axisX, Vector3 axisY, Vector3 axisZ)
        {
            Matrix3 matrix = new Matrix3();
            matrix.mColumn1 = axisX;
            matrix.mColumn2 = axisY;
            matrix.mColumn3 = axisZ;
            return matrix;
        }

        /// <summary>
        /// Gets the rotation by an angle in radians about an axis, anticlockwise looking down the axis.
        /// </summary>
        public static Matrix3 AxisAngleRotation(Vector3 axis, double radians)
        {
            return Quaternion.FromAxisAngle(axis, radians).GetRotationMatrix();
        }

        /// <summary>
        /// Gets the rotation about the X axis.
        /// </summary>
        public static Matrix3 XRotation(double radians)
        {
            double c = Math.Cos(radians);
            double s = Math.Sin(radians);
            return AxesRotation(Vector3.XAxis, new Vector3(0, c, s), new Vector3(0, -s, c));
        }

        /// <summary>
        /// Gets the rotation about the Y axis.
        /// </summary>
        public static Matrix3 YRotation(double radians)
        {
            double c = Math.Cos(radians);
            double s = Math.Sin(radians);
            return AxesRotation(new Vector3(c, 0, -s), Vector3.YAxis, new Vector3(s, 0, c));
        }

        /// <summary>
        /// Gets the rotation about the Z axis.
        /// </summary>
        public static Matrix3 ZRotation(double radians)
        {
            double c = Math.Cos(radians);
            double s = Math.Sin(radians);
            return AxesRotation(new Vector3(c, s, 0), new Vector3(-s, c, 0), Vector3.ZAxis);
        }

        /// <summary>
        /// Gets the rotation Rz(z) * Ry(y) * Rx(x), angles in radians.
        /// </summary>
        public static Matrix3 EulerAnglesZYX(double z, double y, double x)
        {
            return ZRotation(z) * YRotation(y) * XRotation(x);
        }

        /// <summary>
        /// Gets the angles in radians of a rotation made as Rz(z) * Ry(y) * Rx(x).
        /// </summary>
        public void GetEulerAnglesZYX(out double z, out double y, out double x)
        {
            y = Math.Asin(Math.Max(-1.0, Math.Min(1.0, -mColumn1.Z)));
            if (Math.Abs(mColumn1.Z) < 1.0 - 1e-12)
            {
                z = Math.Atan2(mColumn1.Y, mColumn1.X);
                x = Math.Atan2(mColumn2.Z, mColumn3.Z);
            }
            else
            {
                z = 0.0;
                x = Math.Atan2(Math.Sign(-mColumn1.Z) * mColumn2.X, mColumn2.Y);
            }
        }

        /// <summary>
        /// Gets the determinant.
        /// </summary>
        public double Determinant
        {
            get { return mColumn1 % (mColumn2 * mColumn3); }
        }

        /// <summary>
        /// Gets the inverse matrix; false when the matrix is singular.
        /// </summary>
        public bool GetInverse(out Matrix3 inverse)
        {
            double determinant = Determinant;
            if (Math.Abs(determinant) < 1e-300)
            {
                inverse = Identity;
                return false;
            }
            // The rows of the inverse are the cross products of the columns, over the determinant.
            Vector3 row1 = (mColumn2 * mColumn3) / determinant;
            Vector3 row2 = (mColumn3 * mColumn1) / determinant;
            Vector3 row3 = (mColumn1 * mColumn2) / determinant;
            inverse = AxesRotation(new Vector3(row1.X, row2.X, row3.X), new Vector3(row1.Y, row2.Y, row3.Y), new Vector3(row1.Z, row2.Z, row3.Z));
            return true;
        }

        /// <summary>
        /// Multiplies a column vector.
        /// </summary>
        public static Vector3 operator *(Matrix3 m, Vector3 v)
        {
            return m.mColumn1 * v.X + m.mColumn2 * v.Y + m.mColumn3 * v.Z;
        }

        /// <summary>
        /// Multiplies two matrices.
        /// </summary>
        public static Matrix3 operator *(Matrix3 a, Matrix3 b)
        {
            return AxesRotation(a * b.mColumn1, a * b.mColumn2, a * b.mColumn3);
        }
    }
}
