namespace TALLENEX.Shared.Geometry.SolidModel
{
    /// <summary>
    /// Places topology in space.
    /// </summary>
    public static class Transform
    {
        /// <summary>
        /// Moves a face from a local co-ordinate system into global co-ordinates.
        /// </summary>
        public static void LocalToGlobal(Face face, CoordinateSystem coordinateSystem)
        {
            face.TransformLocalToGlobal(coordinateSystem);
        }
    }
}
