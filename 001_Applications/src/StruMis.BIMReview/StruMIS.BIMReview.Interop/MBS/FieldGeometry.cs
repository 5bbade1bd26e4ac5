using System.Collections.Generic;

namespace StruMIS.BIMReview.Interop.MBS
{
    /// <summary>
    /// The FieldGeometry element of a plate: the outlines of its field locations.
    /// </summary>
    public struct FieldGeometry
    {
        /// <summary>The number of field locations.</summary>
        public short NumberOfFieldLocations;

        /// <summary>The field locations by Id.</summary>
        public Dictionary<short, FieldLocation> FieldLocations;
    }
}
