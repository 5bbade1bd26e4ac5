using System.Collections.Generic;

namespace StruMIS.BIMReview.Interop.MBS
{
    /// <summary>
    /// A Segment element of a segmented plate: one length of it, with the part of the profile it uses.
    /// </summary>
    public class Segment
    {
        /// <summary>The Id.</summary>
        public short SegmentID;

        /// <summary>The number of points.</summary>
        public short NumberOfPoints;

        /// <summary>Where the used part of the profile starts; 0 with ProfileEnd 0 for all of it.</summary>
        public double ProfileStart;

        /// <summary>Where the used part of the profile ends.</summary>
        public double ProfileEnd;

        /// <summary>The corner points by Id.</summary>
        public Dictionary<short, Point> Points;
    }
}
