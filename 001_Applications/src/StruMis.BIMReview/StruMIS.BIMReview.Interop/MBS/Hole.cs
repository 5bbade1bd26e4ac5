using System.Collections.Generic;

namespace StruMIS.BIMReview.Interop.MBS
{
    /// <summary>
    /// A Hole element of a plate: a round hole (Point1 and Point2 the same) or a slot from Point1 to Point2.
    /// </summary>
    public class Hole
    {
        /// <summary>The Id.</summary>
        public short HoleID;

        /// <summary>"Hole" or "Slot".</summary>
        public string Type;

        /// <summary>The purpose.</summary>
        public string Purpose;

        /// <summary>The bolting Id.</summary>
        public int BoltingID;

        /// <summary>The Id and position of the centre, or of a slot's first end.</summary>
        public KeyValuePair<short, Point> Point1;

        /// <summary>The Id and position of the centre, or of a slot's second end.</summary>
        public KeyValuePair<short, Point> Point2;

        /// <summary>The diameter.</summary>
        public double Diameter;

        /// <summary>The direction of drilling.</summary>
        public Point DrillVector;

        /// <summary>The bolt in the hole; null when none.</summary>
        public Bolt Bolt;
    }
}
