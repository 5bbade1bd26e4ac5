using System.Collections.Generic;

namespace StruMIS.BIMReview.Interop.MBS
{
    /// <summary>
    /// A Weld element of a plate: a weld between two plates.
    /// </summary>
    public class Weld
    {
        /// <summary>The Id.</summary>
        public short WeldID;

        /// <summary>The Id of its entry in the weld table.</summary>
        public short WeldTableID;

        /// <summary>The Id and position of the start.</summary>
        public KeyValuePair<short, Point> Point1;

        /// <summary>The Id and position of the end.</summary>
        public KeyValuePair<short, Point> Point2;

        /// <summary>The first plate.</summary>
        public short Plate1;

        /// <summary>The second plate.</summary>
        public short Plate2;
    }
}
