using System;

namespace TALLENEX.Shared.Geometry
{
    /// <summary>
    /// A circle in the plane.
    /// </summary>
    [Serializable]
    public class Circle2
    {
        private readonly Vector2 mCentre;
        private readonly double mRadius;

        /// <summary>
        /// Initializes a circle from its centre and radius.
        /// </summary>
        public Circle2(Vector2 centre, double radius)
        {
            mCentre = centre;
            mRadius = radius;
        }

        /// <summary>
        /// Gets the points where a line meets the circle: none, one where it touches, or two in the line's direction.
        /// </summary>
        public Vector2[] IntersectionWith(Line2 line)
        {
            Vector2 direction = line.Direction * (1.0 / line.Direction.Length());
            Vector2 toCentre = mCentre - line.Point;
            double along = toCentre.X * direction.X + toCentre.Y * direction.Y;
            Vector2 foot = line.Point + direction * along;
            Vector2 offset = mCentre - foot;
            double halfChordSquared = mRadius * mRadius - (offset.X * offset.X + offset.Y * offset.Y);
            double tolerance = 1e-9 * Math.Max(1.0, mRadius * mRadius);
            if (halfChordSquared < -tolerance)
            {
                return new Vector2[0];
            }
            if (halfChordSquared <= tolerance)
            {
                return new[] { foot };
            }
            double halfChord = Math.Sqrt(halfChordSquared);
            return new[] { foot - direction * halfChord, foot + direction * halfChord };
        }
    }
}
