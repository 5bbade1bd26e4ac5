namespace TALLENEX.Shared.Geometry.SolidModel
{
    /// <summary>
    /// The tolerances of the geometric tests.
    /// </summary>
    public static class Intersect
    {
        /// <summary>
        /// How far the cosine of the angle between two directions may fall short of 1 while they count as parallel.
        /// </summary>
        public const double AngularTolerance = 1e-6;

        /// <summary>
        /// The distance in mm below which two positions count as the same.
        /// </summary>
        public const double DistanceTolerance = 1e-3;
    }
}
