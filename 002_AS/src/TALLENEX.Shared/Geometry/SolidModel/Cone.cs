namespace TALLENEX.Shared.Geometry.SolidModel
{
    /// <summary>
    /// A cone about an axis; its two values are kept as the reader gives them (faces are drawn from their vertices).
    /// </summary>
    public class Cone : Surface
    {
        private Vector3 mOrigin;
        private Vector3 mAxis;
        private double mRadius;
        private double mAngle;

        /// <summary>
        /// Initializes a cone from a point on its axis, the axis, and a radius and an angle as the source format gives them.
        /// </summary>
        public Cone(Vector3 origin, Vector3 axis, double radius, double angle)
        {
            mOrigin = origin;
            mAxis = axis;
            mRadius = radius;
            mAngle = angle;
        }

        /// <inheritdoc/>
        public override void Reverse()
        {
            mAxis = -mAxis;
        }

        /// <inheritdoc/>
        internal override void Transform(Matrix4 matrix)
        {
            mOrigin = matrix * mOrigin;
            mAxis = matrix.Matrix3 * mAxis;
        }
    }
}
