namespace AC.DSTV
{
    /// <summary>
    /// A point of a DSTV contour; a radius other than 0 makes the way from it to the next point an arc, clockwise when
    /// positive and counter-clockwise when negative.
    /// </summary>
    public class DstvContourPoint
    {
        /// <summary>
        /// Initializes a point.
        /// </summary>
        /// <param name="x">its place along the part</param>
        /// <param name="y">its place across the face</param>
        /// <param name="radius">the radius of the arc to the next point, or 0</param>
        /// <param name="extra">the fields after the radius (bevels), written back as read</param>
        public DstvContourPoint(double x, double y, double radius, string extra = "")
        {
            X = x;
            Y = y;
            Radius = radius;
            Extra = extra;
        }

        /// <summary>
        /// Gets the place along the part.
        /// </summary>
        public double X { get; }

        /// <summary>
        /// Gets the place across the face.
        /// </summary>
        public double Y { get; }

        /// <summary>
        /// Gets or sets the radius of the arc to the next point, or 0 for a straight line.
        /// </summary>
        public double Radius { get; set; }

        /// <summary>
        /// Gets the fields after the radius, as read.
        /// </summary>
        public string Extra { get; }
    }
}
