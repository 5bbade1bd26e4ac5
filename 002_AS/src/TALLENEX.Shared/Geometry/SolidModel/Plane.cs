using System;

namespace TALLENEX.Shared.Geometry.SolidModel
{
    /// <summary>
    /// A plane: the points x with Normal · x + Distance = 0.
    /// </summary>
    public class Plane : Surface
    {
        /// <summary>
        /// Initializes the plane through a point with the given normal.
        /// </summary>
        public Plane(Vector3 point, Vector3 normal)
        {
            Normal = normal;
            Distance = -(normal % point);
        }

        /// <summary>
        /// Initializes the plane from its normal and its distance term.
        /// </summary>
        public Plane(Vector3 normal, double distance)
        {
            Normal = normal;
            Distance = distance;
        }

        /// <summary>
        /// Gets the normal.
        /// </summary>
        public Vector3 Normal { get; private set; }

        /// <summary>
        /// Gets or sets the distance term: minus the normal's dot product with any point of the plane.
        /// </summary>
        public double Distance { get; set; }

        /// <summary>
        /// Gets where a ray's line meets the plane: the point and its signed distance along the ray's direction
        /// (in units of that direction's length); false when the ray runs parallel to the plane.
        /// </summary>
        public bool GetIntersection(Ray ray, out Vector3 point, out double distance)
        {
            double along = Normal % ray.Direction;
            if (Math.Abs(along) <= Intersect.AngularTolerance * Normal.Length() * ray.Direction.Length())
            {
                point = Vector3.Zero;
                distance = 0.0;
                return false;
            }
            distance = -(Normal % ray.Origin + Distance) / along;
            point = ray.Origin + distance * ray.Direction;
            return true;
        }

        /// <inheritdoc/>
        public override void Reverse()
        {
            Normal = -Normal;
            Distance = -Distance;
        }

        /// <inheritdoc/>
        internal override void Transform(Matrix4 matrix)
        {
            Vector3 onPlane = Normal * (-Distance / Normal.LengthSquared());
            Normal = TransformNormal(matrix, Normal);
            Distance = -(Normal % (matrix * onPlane));
        }

        /// <summary>
        /// Gets the unit normal that a normal becomes under an affine matrix (through the inverse transpose).
        /// </summary>
        internal static Vector3 TransformNormal(Matrix4 matrix, Vector3 normal)
        {
            Matrix3 inverse;
            matrix.Matrix3.GetInverse(out inverse);
            return new Vector3(inverse.Column1 % normal, inverse.Column2 % normal, inverse.Column3 % normal).GetNormalizedCopy();
        }
    }
}
