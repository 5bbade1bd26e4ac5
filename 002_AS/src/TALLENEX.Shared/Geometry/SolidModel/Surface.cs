namespace TALLENEX.Shared.Geometry.SolidModel
{
    /// <summary>
    /// The geometry that carries a face.
    /// </summary>
    public abstract class Surface
    {
        /// <summary>
        /// Turns the surface round, so that its normal points the other way.
        /// </summary>
        public abstract void Reverse();

        /// <summary>
        /// Moves the surface by an affine matrix.
        /// </summary>
        internal abstract void Transform(Matrix4 matrix);

        /// <summary>
        /// Gets an independent copy of the surface.
        /// </summary>
        internal Surface Copy()
        {
            return (Surface)MemberwiseClone();
        }
    }
}
