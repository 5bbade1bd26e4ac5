namespace TALLENEX.Shared.Geometry.SolidModel
{
    /// <summary>
    /// Distances between geometric objects.
    /// </summary>
    public static class Distance
    {
        /// <summary>
        /// Gets the distance from a point to the nearest point of a curve.
        /// </summary>
        public static double PointToCurve(Vector3 point, Curve curve)
        {
            return point.DistanceToPoint(curve.Evaluate(curve.NearParameter(point)));
        }
    }
}
