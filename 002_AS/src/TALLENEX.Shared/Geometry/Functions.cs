using System.Collections.Generic;
using System.Linq;

namespace TALLENEX.Shared.Geometry
{
    /// <summary>
    /// Functions on lists of points.
    /// </summary>
    public static class Functions
    {
        /// <summary>
        /// Gets the unit normal of a polygon by Newell's method: anticlockwise points, seen from the normal's side.
        /// </summary>
        public static Vector3 CalculateNormal(IEnumerable<Vector3> points)
        {
            IList<Vector3> list = points as IList<Vector3> ?? points.ToList();
            Vector3 normal = Vector3.Zero;
            for (int i = 0; i < list.Count; i++)
            {
                Vector3 current = list[i];
                Vector3 next = list[(i + 1) % list.Count];
                normal.X += (current.Y - next.Y) * (current.Z + next.Z);
                normal.Y += (current.Z - next.Z) * (current.X + next.X);
                normal.Z += (current.X - next.X) * (current.Y + next.Y);
            }
            return normal.GetNormalizedCopy();
        }

        /// <summary>
        /// Gets whether a polygon in the plane runs clockwise (its signed area is negative).
        /// </summary>
        public static bool IsClockwise(this IEnumerable<Vector2> points)
        {
            IList<Vector2> list = points as IList<Vector2> ?? points.ToList();
            double twiceArea = 0.0;
            for (int i = 0; i < list.Count; i++)
            {
                Vector2 current = list[i];
                Vector2 next = list[(i + 1) % list.Count];
                twiceArea += current.X * next.Y - next.X * current.Y;
            }
            return twiceArea < 0.0;
        }
    }
}
