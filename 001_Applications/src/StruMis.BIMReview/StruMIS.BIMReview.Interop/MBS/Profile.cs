using System.Collections.Generic;

namespace StruMIS.BIMReview.Interop.MBS
{
    /// <summary>
    /// A section profile of the Profiles element: an outline that profile plates are swept along.
    /// </summary>
    public struct Profile
    {
        /// <summary>The Id.</summary>
        public short ProfileID;

        /// <summary>The name plates refer to it by.</summary>
        public string Name;

        /// <summary>The number of outline points.</summary>
        public short NumberOfPoints;

        /// <summary>The outline points by Id.</summary>
        public Dictionary<short, Point> Points;

        /// <summary>The insertion points by Id.</summary>
        public Dictionary<short, Point> InsertionPoints;
    }
}
