namespace TALLENEX.Shared.Geometry.SolidModel
{
    /// <summary>
    /// The geometry that carries an edge.
    /// </summary>
    public abstract class Curve
    {
        /// <summary>
        /// Gets the parameter of the curve's point nearest to a point.
        /// </summary>
        public abstract double NearParameter(Vector3 point);

        /// <summary>
        /// Gets the curve's point at a parameter.
        /// </summary>
        internal abstract Vector3 Evaluate(double parameter);

        /// <summary>
        /// Moves the curve by an affine matrix.
        /// </summary>
        internal abstract void Transform(Matrix4 matrix);

        /// <summary>
        /// Gets an independent copy of the curve.
        /// </summary>
        internal Curve Copy()
        {
            return (Curve)MemberwiseClone();
        }
    }
}
