namespace TALLENEX.Shared.Geometry.SolidModel
{
    /// <summary>
    /// An infinite straight line; its parameter is the distance from its point along its direction.
    /// </summary>
    public class Line : Curve
    {
        private Vector3 mPoint;

        /// <summary>
        /// Initializes the line through a point along a direction.
        /// </summary>
        public Line(Vector3 point, Vector3 direction)
        {
            mPoint = point;
            Direction = direction.GetNormalizedCopy();
        }

        /// <summary>
        /// Gets the unit direction.
        /// </summary>
        public Vector3 Direction { get; private set; }

        /// <inheritdoc/>
        public override double NearParameter(Vector3 point)
        {
            return Direction % (point - mPoint);
        }

        /// <inheritdoc/>
        internal override Vector3 Evaluate(double parameter)
        {
            return mPoint + parameter * Direction;
        }

        /// <inheritdoc/>
        internal override void Transform(Matrix4 matrix)
        {
            mPoint = matrix * mPoint;
            Direction = (matrix.Matrix3 * Direction).GetNormalizedCopy();
        }
    }
}
