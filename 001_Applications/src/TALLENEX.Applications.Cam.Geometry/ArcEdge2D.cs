using System;
using TALLENEX.Shared.Geometry;

namespace TALLENEX.Applications.Cam.Geometry
{
    /// <summary>
    /// A circular edge of a plane loop; a whole circle when it ends where it starts.
    /// </summary>
    public class ArcEdge2D : Edge2D
    {
        /// <summary>
        /// Initializes the shorter arc of a radius between two points, turning clockwise or counter-clockwise.
        /// </summary>
        /// <param name="start">where it starts</param>
        /// <param name="end">where it ends</param>
        /// <param name="radius">its radius</param>
        /// <param name="clockwise">whether it turns clockwise</param>
        public ArcEdge2D(Vector2 start, Vector2 end, double radius, bool clockwise)
            : this(start, end, FindCentre(start, end, radius, clockwise), radius, clockwise)
        {
        }

        /// <summary>
        /// Initializes an arc about a centre.
        /// </summary>
        /// <param name="start">where it starts</param>
        /// <param name="end">where it ends</param>
        /// <param name="centre">its centre</param>
        /// <param name="radius">its radius</param>
        /// <param name="clockwise">whether it turns clockwise</param>
        public ArcEdge2D(Vector2 start, Vector2 end, Vector2 centre, double radius, bool clockwise) : base(start, end)
        {
            Centre = centre;
            Radius = radius;
            Clockwise = clockwise;
        }

        /// <summary>
        /// Gets the centre.
        /// </summary>
        public Vector2 Centre { get; }

        /// <summary>
        /// Gets the radius.
        /// </summary>
        public double Radius { get; }

        /// <summary>
        /// Gets whether the arc turns clockwise from its start to its end.
        /// </summary>
        public bool Clockwise { get; }

        private static Vector2 FindCentre(Vector2 start, Vector2 end, double radius, bool clockwise)
        {
            Vector2 chord = end - start;
            double length = chord.Length();
            Vector2 middle = start + chord * 0.5;
            if (length == 0.0)
            {
                return middle;
            }

            // The centre of a clockwise arc lies right of the chord, that of a counter-clockwise one left of it.
            Vector2 right = new Vector2(chord.Y / length, -chord.X / length);
            double height = Math.Sqrt(Math.Max(0.0, radius * radius - 0.25 * length * length));
            return middle + right * (clockwise ? height : -height);
        }
    }
}
