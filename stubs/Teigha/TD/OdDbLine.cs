// Stands in for ODA Teigha's OdDbLine (DXF LINE).
using Teigha.Core;

namespace Teigha.TD
{
    /// <summary>
    /// A line segment.
    /// </summary>
    public sealed class OdDbLine : OdDbEntity
    {
        private readonly OdGePoint3d mStart;
        private readonly OdGePoint3d mEnd;

        internal OdDbLine(OdGePoint3d start, OdGePoint3d end)
        {
            mStart = start;
            mEnd = end;
        }

        /// <summary>Gets the start point.</summary>
        public OdGePoint3d startPoint()
        {
            return new OdGePoint3d(mStart.x, mStart.y, mStart.z);
        }

        /// <summary>Gets the end point.</summary>
        public OdGePoint3d endPoint()
        {
            return new OdGePoint3d(mEnd.x, mEnd.y, mEnd.z);
        }
    }
}
