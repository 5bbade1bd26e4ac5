namespace TALLENEX.Shared.Geometry.SolidModel
{
    /// <summary>
    /// The sides of a solid's faces that are shown.
    /// </summary>
    public enum Sides
    {
        /// <summary>
        /// The front side, the one the face normals point out of.
        /// </summary>
        FRONT = 0
    }
}
