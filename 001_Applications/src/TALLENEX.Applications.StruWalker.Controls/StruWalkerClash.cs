using TALLENEX.Shared.Geometry;

namespace TALLENEX.Applications.StruWalker.Controls
{
    /// <summary>
    /// A clash found between entities, and where it is.
    /// </summary>
    public class StruWalkerClash
    {
        /// <summary>
        /// The kinds of clash.
        /// </summary>
        public enum ClashType
        {
            /// <summary>Solids overlap.</summary>
            Hard,
            /// <summary>Solids are closer than the clearance.</summary>
            Soft,
            /// <summary>A fitting is attached to nothing.</summary>
            Flying,
            /// <summary>Members clash.</summary>
            Member
        }

        /// <summary>
        /// Creates a clash.
        /// </summary>
        /// <param name="type">its kind</param>
        /// <param name="location">where it is</param>
        public StruWalkerClash(ClashType type, Vector3 location)
        {
            Type = type;
            Location = location;
        }

        /// <summary>The kind.</summary>
        public ClashType Type { get; private set; }

        /// <summary>Where it is.</summary>
        public Vector3 Location { get; private set; }
    }
}
