// Stands in for ASBReps' panels: a profile swept to a depth, of a commodity.
using ASBReps.AS.Profiles;

namespace ASBReps.AS.ReusableObjects
{
    /// <summary>
    /// A panel.
    /// </summary>
    public sealed class dlpPanel
    {
        /// <summary>Gets or sets the panel's profile.</summary>
        public ProfileData Profile { get; set; }

        /// <summary>Gets or sets the panel's depth.</summary>
        public double Depth { get; set; }

        /// <summary>Gets or sets the panel's commodity.</summary>
        public string Commodity { get; set; }

        public override string ToString()
        {
            return "Panel: depth " + Depth + ", commodity \"" + Commodity + "\", profile " + Profile;
        }
    }
}
