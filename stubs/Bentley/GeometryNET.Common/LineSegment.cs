// Stands in for Bentley.GeometryNET.Common.LineSegment (Bentley's i-model .NET API, which can't be had here). The stand-in's
// file format carries no such primitive, so only what IModelImport calls is declared, and nothing makes one.
namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// A straight line between two points.
    /// </summary>
    public abstract class LineSegment : IPrimitiveCurve
    {
        /// <summary>
        /// Gets the end points, in global coordinates.
        /// </summary>
        public abstract void GetLineSegment(out DPoint3d start, out DPoint3d end);

        /// <summary>
        /// Gets whether the segment closes on itself.
        /// </summary>
        public abstract bool IsClosed();
    }
}
