// Stands in for ODA Teigha's OdDbHatch (DXF HATCH): its boundary loops. The stand-in draws no fill patterns, so explode gives nothing.
using System.Collections.Generic;
using Teigha.Core;

namespace Teigha.TD
{
    /// <summary>
    /// A hatch: a pattern or fill inside boundary loops, each a polyline or a list of edges.
    /// </summary>
    public sealed class OdDbHatch : OdDbEntity
    {
        internal readonly List<(int Type, OdGePoint2dArray Points, OdGeDoubleArray Bulges, EdgeArray Edges)> mLoops =
            new List<(int Type, OdGePoint2dArray Points, OdGeDoubleArray Bulges, EdgeArray Edges)>();

        /// <summary>
        /// The kind of a loop (flags, as DXF group 92).
        /// </summary>
        public enum HatchLoopType
        {
            /// <summary>No flag.</summary>
            kDefault = 0,
            /// <summary>An outer loop.</summary>
            kExternal = 1,
            /// <summary>A polyline loop: points and bulges, no edges.</summary>
            kPolyline = 2,
            /// <summary>Found by picking a point.</summary>
            kDerived = 4,
            /// <summary>The box around text.</summary>
            kTextbox = 8,
            /// <summary>The outermost loop.</summary>
            kOutermost = 16
        }

        /// <summary>
        /// Gets the lines that draw the pattern: eNotApplicable, as the stand-in does not draw patterns.
        /// </summary>
        public OdResult explode(OdRxObjectPtrArray entities)
        {
            return OdResult.eNotApplicable;
        }

        /// <summary>Gets the number of loops.</summary>
        public int numLoops()
        {
            return mLoops.Count;
        }

        /// <summary>Gets the kind of a loop (<see cref="HatchLoopType"/> flags).</summary>
        public int loopTypeAt(int loopIndex)
        {
            return mLoops[loopIndex].Type;
        }

        /// <summary>Gets the points (in the hatch's plane) and bulges of a polyline loop.</summary>
        public void getLoopAt(int loopIndex, OdGePoint2dArray vertices, OdGeDoubleArray bulges)
        {
            vertices.AddRange(mLoops[loopIndex].Points);
            bulges.AddRange(mLoops[loopIndex].Bulges);
        }

        /// <summary>Gets the edges (in the hatch's plane) of a loop that is no polyline.</summary>
        public void getLoopAt(int loopIndex, EdgeArray edges)
        {
            edges.AddRange(mLoops[loopIndex].Edges);
        }
    }
}
