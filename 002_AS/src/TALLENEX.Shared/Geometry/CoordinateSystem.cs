using System;

namespace TALLENEX.Shared.Geometry
{
    /// <summary>
    /// A placement: an origin and three axes. Unset axes are the global X, Y and Z.
    /// </summary>
    [Serializable]
    public class CoordinateSystem
    {
        private Vector3 mOrigin = Vector3.Zero;
        private Vector3 mAxisX = Vector3.XAxis;
        private Vector3 mAxisY = Vector3.YAxis;
        private Vector3 mAxisZ = Vector3.ZAxis;

        /// <summary>
        /// Initializes the global co-ordinate system.
        /// </summary>
        public CoordinateSystem()
        {
        }

        /// <summary>
        /// Initializes a co-ordinate system from its axes and origin.
        /// </summary>
        public CoordinateSystem(Vector3 axisX, Vector3 axisY, Vector3 axisZ, Vector3 origin)
        {
            mAxisX = axisX;
            mAxisY = axisY;
            mAxisZ = axisZ;
            mOrigin = origin;
        }

        /// <summary>
        /// Gets or sets the origin.
        /// </summary>
        public Vector3 Origin
        {
            get { return mOrigin; }
            set { mOrigin = value; }
        }

        /// <summary>
        /// Gets or sets the X axis.
        /// </summary>
        public Vector3 AxisX
        {
            get { return mAxisX; }
            set { mAxisX = value; }
        }

        /// <summary>
        /// Gets or sets the Y axis.
        /// </summary>
        public Vector3 AxisY
        {
            get { return mAxisY; }
            set { mAxisY = value; }
        }

        /// <summary>
        /// Gets or sets the Z axis.
        /// </summary>
        public Vector3 AxisZ
        {
            get { return mAxisZ; }
            set { mAxisZ = value; }
        }

        /// <summary>
        /// Gets the matrix whose columns are the axes.
        /// </summary>
        public Matrix3 Axes
        {
            get { return Matrix3.AxesRotation(mAxisX, mAxisY, mAxisZ); }
        }

        /// <summary>
        /// Turns a point in this system into a global point.
        /// </summary>
        public Vector3 PositionLocalToGlobal(Vector3 position)
        {
            return mOrigin + Axes * position;
        }

        /// <summary>
        /// Turns a direction in this system into a global direction.
        /// </summary>
        public Vector3 VectorLocalToGlobal(Vector3 vector)
        {
            return Axes * vector;
        }

        /// <summary>
        /// Gets the matrix that turns local points into global ones.
        /// </summary>
        public static implicit operator Matrix4(CoordinateSystem coordinateSystem)
        {
            return Matrix4.ComposeMatrix(coordinateSystem.Axes, Vector3.One, coordinateSystem.mOrigin);
        }
    }
}
