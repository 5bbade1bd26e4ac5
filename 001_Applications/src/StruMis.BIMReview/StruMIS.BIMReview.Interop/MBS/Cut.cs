using System.Collections.Generic;

namespace StruMIS.BIMReview.Interop.MBS
{
    /// <summary>
    /// A Cut element of a plate: an outline cut out of it.
    /// </summary>
    public class Cut
    {
        /// <summary>The Id.</summary>
        public short CutID;

        /// <summary>The kind.</summary>
        public string Kind;

        /// <summary>The number of points.</summary>
        public short NumberOfPoints;

        /// <summary>The outline points by Id.</summary>
        public Dictionary<short, Point> Points;
    }
}
