// Stands in for Bentley.GeometryNET.Common.LineString (Bentley's i-model .NET API, which can't be had here).
using System.Collections.Generic;

namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// Straight lines through points, in global coordinates.
    /// </summary>
    public class LineString : IPrimitiveCurve
    {
        private readonly List<DPoint3d> mPoints;
        private readonly bool mClosed;

        /// <summary>
        /// Initializes the line string with its points and whether it runs back to the first.
        /// </summary>
        public LineString(List<DPoint3d> points, bool closed)
        {
            mPoints = points;
            mClosed = closed;
        }

        /// <summary>
        /// Gets the points.
        /// </summary>
        public IEnumerable<DPoint3d> Points()
        {
            return mPoints;
        }

        /// <summary>
        /// Gets the number of points.
        /// </summary>
        public int GetPointCount()
        {
            return mPoints.Count;
        }

        /// <summary>
        /// Gets a point by its index; false when there is none.
        /// </summary>
        public bool TryGetPoint(int index, out DPoint3d point)
        {
            bool found = index >= 0 && index < mPoints.Count;
            point = found ? mPoints[index] : default(DPoint3d);
            return found;
        }

        /// <summary>
        /// Gets whether the line string runs back to its first point.
        /// </summary>
        public bool IsClosed()
        {
            return mClosed;
        }
    }
}
