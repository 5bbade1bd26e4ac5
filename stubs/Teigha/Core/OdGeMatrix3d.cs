// Stands in for ODA Teigha's OdGeMatrix3d: a 4x4 matrix that maps column points.
using System;

namespace Teigha.Core
{
    /// <summary>
    /// A transformation: the columns are the X, Y and Z axes and the origin of a coordinate system.
    /// </summary>
    public sealed class OdGeMatrix3d
    {
        private readonly double[,] mValues = new double[4, 4];

        /// <summary>
        /// Initializes the identity.
        /// </summary>
        public OdGeMatrix3d()
        {
            for (int i = 0; i < 4; i++)
            {
                mValues[i, i] = 1.0;
            }
        }

        /// <summary>
        /// Gets the identity.
        /// </summary>
        public static OdGeMatrix3d kIdentity
        {
            get { return new OdGeMatrix3d(); }
        }

        /// <summary>
        /// Gets whether each value is within 1e-10 of the other matrix's.
        /// </summary>
        public bool isEqualTo(OdGeMatrix3d other)
        {
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    if (Math.Abs(mValues[i, j] - other.mValues[i, j]) > 1e-10)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>Gets the X axis (first column).</summary>
        public OdGeVector3d getCsXAxis()
        {
            return new OdGeVector3d(mValues[0, 0], mValues[1, 0], mValues[2, 0]);
        }

        /// <summary>Gets the Y axis (second column).</summary>
        public OdGeVector3d getCsYAxis()
        {
            return new OdGeVector3d(mValues[0, 1], mValues[1, 1], mValues[2, 1]);
        }

        /// <summary>Gets the Z axis (third column).</summary>
        public OdGeVector3d getCsZAxis()
        {
            return new OdGeVector3d(mValues[0, 2], mValues[1, 2], mValues[2, 2]);
        }

        /// <summary>Gets the origin (fourth column).</summary>
        public OdGePoint3d getCsOrigin()
        {
            return new OdGePoint3d(mValues[0, 3], mValues[1, 3], mValues[2, 3]);
        }

        /// <summary>
        /// Gets the matrix of the given axes and origin.
        /// </summary>
        internal static OdGeMatrix3d FromAxes(OdGeVector3d xAxis, OdGeVector3d yAxis, OdGeVector3d zAxis, OdGePoint3d origin)
        {
            OdGeMatrix3d matrix = new OdGeMatrix3d();
            double[][] columns = { new[] { xAxis.x, xAxis.y, xAxis.z }, new[] { yAxis.x, yAxis.y, yAxis.z },
                                   new[] { zAxis.x, zAxis.y, zAxis.z }, new[] { origin.x, origin.y, origin.z } };
            for (int j = 0; j < 4; j++)
            {
                for (int i = 0; i < 3; i++)
                {
                    matrix.mValues[i, j] = columns[j][i];
                }
            }

            return matrix;
        }

        /// <summary>
        /// Gets the matrix from an object coordinate system (OCS) of the given extrusion to world coordinates, by DXF's arbitrary axis rule.
        /// </summary>
        internal static OdGeMatrix3d PlaneToWorld(OdGeVector3d normal)
        {
            OdGeVector3d zAxis = normal.Normal();
            OdGeVector3d xAxis = (Math.Abs(zAxis.x) < 1.0 / 64.0 && Math.Abs(zAxis.y) < 1.0 / 64.0
                                  ? new OdGeVector3d(0, 1, 0) : new OdGeVector3d(0, 0, 1)).Cross(zAxis).Normal();
            return FromAxes(xAxis, zAxis.Cross(xAxis).Normal(), zAxis, new OdGePoint3d());
        }

        /// <summary>
        /// Gets the product this * other, which maps a point by other first, then by this.
        /// </summary>
        internal OdGeMatrix3d Times(OdGeMatrix3d other)
        {
            OdGeMatrix3d product = new OdGeMatrix3d();
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    double sum = 0.0;
                    for (int k = 0; k < 4; k++)
                    {
                        sum += mValues[i, k] * other.mValues[k, j];
                    }

                    product.mValues[i, j] = sum;
                }
            }

            return product;
        }

        /// <summary>
        /// Gets the image of a point.
        /// </summary>
        internal OdGePoint3d Apply(OdGePoint3d point)
        {
            double[] values = new double[3];
            for (int i = 0; i < 3; i++)
            {
                values[i] = mValues[i, 0] * point.x + mValues[i, 1] * point.y + mValues[i, 2] * point.z + mValues[i, 3];
            }

            return new OdGePoint3d(values[0], values[1], values[2]);
        }

        /// <summary>
        /// Copies the values of another matrix.
        /// </summary>
        internal void Set(OdGeMatrix3d matrix)
        {
            Array.Copy(matrix.mValues, mValues, 16);
        }
    }
}
