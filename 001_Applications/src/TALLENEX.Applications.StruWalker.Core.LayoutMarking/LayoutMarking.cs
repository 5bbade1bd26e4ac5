using AC.DSTV;
using TALLENEX.Applications.StruWalker.Controls;
using TALLENEX.Shared.Geometry;

namespace TALLENEX.Applications.StruWalker.Core.LayoutMarking
{
    /// <summary>
    /// Where the secondary parts of an assembly stand on its main member, for marking and machining them in the main
    /// member's DSTV file.
    /// </summary>
    public static class LayoutMarking
    {
        /// <summary>
        /// Where a secondary part stands on the main member: its box in the main member's coordinates (X along the member,
        /// Y up its profile, Z across its web).
        /// </summary>
        public class WeldLayoutPlacementResult
        {
            /// <summary>
            /// Initializes a placement.
            /// </summary>
            /// <param name="part">the secondary part</param>
            /// <param name="partData">its DSTV data</param>
            /// <param name="minimum">the low corner of its box</param>
            /// <param name="maximum">the high corner of its box</param>
            public WeldLayoutPlacementResult(Entity part, DstvData partData, Vector3 minimum, Vector3 maximum)
            {
                Part = part;
                PartData = partData;
                Minimum = minimum;
                Maximum = maximum;
            }

            /// <summary>Gets the secondary part.</summary>
            public Entity Part { get; }

            /// <summary>Gets its DSTV data.</summary>
            public DstvData PartData { get; }

            /// <summary>Gets the low corner of its box.</summary>
            public Vector3 Minimum { get; }

            /// <summary>Gets the high corner of its box.</summary>
            public Vector3 Maximum { get; }
        }

        /// <summary>
        /// How a secondary part's DSTV coordinates map onto the web of the main member's DSTV file.
        /// </summary>
        public class SeconardaryPartTransformations
        {
            private readonly Vector2 mOrigin;
            private readonly Vector2 mXAxis;
            private readonly Vector2 mYAxis;

            /// <summary>
            /// Initializes a mapping.
            /// </summary>
            /// <param name="partData">the part's DSTV data</param>
            /// <param name="origin">where the part's DSTV origin falls on the main member's web</param>
            /// <param name="xAxis">where the part's x axis points there</param>
            /// <param name="yAxis">where the part's y axis points there</param>
            /// <param name="minimum">the low corner of the part's box there</param>
            /// <param name="maximum">the high corner of the part's box there</param>
            /// <param name="inWebPlane">whether the part lies flat in the plane of the main member's web</param>
            public SeconardaryPartTransformations(DstvData partData, Vector2 origin, Vector2 xAxis, Vector2 yAxis, Vector2 minimum,
                                                  Vector2 maximum, bool inWebPlane)
            {
                PartData = partData;
                mOrigin = origin;
                mXAxis = xAxis;
                mYAxis = yAxis;
                Minimum = minimum;
                Maximum = maximum;
                InWebPlane = inWebPlane;
            }

            /// <summary>Gets the part's DSTV data.</summary>
            public DstvData PartData { get; }

            /// <summary>Gets the low corner of the part's box on the main member's web.</summary>
            public Vector2 Minimum { get; }

            /// <summary>Gets the high corner of the part's box on the main member's web.</summary>
            public Vector2 Maximum { get; }

            /// <summary>Gets whether the part lies flat in the plane of the main member's web.</summary>
            public bool InWebPlane { get; }

            /// <summary>
            /// Maps a point of the part's DSTV file onto the main member's web.
            /// </summary>
            /// <param name="point">the point in the part's DSTV coordinates</param>
            public Vector2 Transform(Vector2 point)
            {
                return mOrigin + mXAxis * point.X + mYAxis * point.Y;
            }
        }
    }
}
