using System.Collections.Generic;

namespace StruMIS.BIMReview.Interop.MBS
{
    /// <summary>
    /// A Building element: the framing systems of one building.
    /// </summary>
    public class Building
    {
        /// <summary>The Id.</summary>
        public short BuildingID;

        /// <summary>The name.</summary>
        public string Name;

        /// <summary>The framing systems.</summary>
        public List<FramingSystem> FramingSystems;
    }
}
