using System;

namespace TALLENEX.Shared.Geometry.SolidModel
{
    /// <summary>
    /// A full circle. Its parameter is the angle in radians, anticlockwise about the normal, from the start direction
    /// Normal × X (Normal × Y when the normal lies along X): a circle about +Z starts on +Y.
    /// </summary>
    public class Arc : Curve
    {
        /// <summary>
        /// Initializes the circle about a centre in the plane with the given normal.
        /// </summary>
        public Arc(Vector3 centre, Vector3 normal, double radius)
        {
            Centre = centre;
            Normal = normal.GetNormalizedCopy();
            Radius = radius;
        }

        /// <summary>
        /// Gets the centre.
        /// </summary>
        public Vector3 Centre { get; private set; }

        /// <summary>
        /// Gets the unit normal of the circle's plane.
        /// </summary>
        public Vector3 Normal { get; private set; }

        /// <summary>
        /// Gets the radius.
        /// </summary>
        public double Radius { get; private set; }

        /// <summary>
        /// Gets the unit tangent at a parameter, in the direction of growing parameter.
        /// </summary>
        public Vector3 EvaluateTangent(double parameter)
        {
            Vector3 start = StartDirection;
            return -Math.Sin(parameter) * start + Math.Cos(parameter) * (Normal * start);
        }

        /// <inheritdoc/>
        public override double NearParameter(Vector3 point)
        {
            Vector3 start = StartDirection;
            Vector3 offset = point - Centre;
            return Math.Atan2(offset % (Normal * start), offset % start);
        }

        /// <inheritdoc/>
        internal override Vector3 Evaluate(double parameter)
        {
            Vector3 start = StartDirection;
            return Centre + Radius * (Math.Cos(parameter) * start + Math.Sin(parameter) * (Normal * start));
        }

        /// <inheritdoc/>
        internal override void Transform(Matrix4 matrix)
        {
            Vector3 rim = matrix * Evaluate(0.0);
            Centre = matrix * Centre;
            Normal = Plane.TransformNormal(matrix, Normal);
            Radius = rim.DistanceToPoint(Centre);
        }

        private Vector3 StartDirection
        {
            get
            {
                Vector3 start = Normal * Vector3.XAxis;
                if (start.LengthSquared() < 1e-12)
                {
                    start = Normal * Vector3.YAxis;
                }
                return start.GetNormalizedCopy();
            }
        }
    }
}
