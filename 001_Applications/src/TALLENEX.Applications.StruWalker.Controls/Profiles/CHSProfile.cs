namespace TALLENEX.Applications.StruWalker.Controls.Profiles
{
    /// <summary>
    /// The dimensions of a circular hollow section.
    /// </summary>
    public class CHSProfile : SectionProfile
    {
        /// <summary>
        /// Creates the profile.
        /// </summary>
        /// <param name="name">its name</param>
        public CHSProfile(string name) : base(name)
        {
        }

        /// <summary>
        /// Gets or sets the outer radius (mm).
        /// </summary>
        public double OuterRadius { get; set; }

        /// <summary>
        /// Gets or sets the wall or leg thickness (mm).
        /// </summary>
        public double Thickness { get; set; }
    }
}
