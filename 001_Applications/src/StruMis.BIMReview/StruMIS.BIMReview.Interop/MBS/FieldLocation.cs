using System.Collections.Generic;

namespace StruMIS.BIMReview.Interop.MBS
{
    /// <summary>
    /// A FieldLocation element: one outline of a plate given by field locations.
    /// </summary>
    public class FieldLocation
    {
        /// <summary>The Id.</summary>
        public short FieldLocationID;

        /// <summary>The number of points.</summary>
        public short NumberOfPoints;

        /// <summary>The outline points by Id.</summary>
        public Dictionary<short, Point> Points;
    }
}
