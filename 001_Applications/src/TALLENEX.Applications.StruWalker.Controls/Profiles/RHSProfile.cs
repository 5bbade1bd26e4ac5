namespace TALLENEX.Applications.StruWalker.Controls.Profiles
{
    /// <summary>
    /// The dimensions of a rectangular hollow section.
    /// </summary>
    public class RHSProfile : SectionProfile
    {
        /// <summary>
        /// Creates the profile.
        /// </summary>
        /// <param name="name">its name</param>
        public RHSProfile(string name) : base(name)
        {
        }

        /// <summary>
        /// Gets or sets the overall height (mm).
        /// </summary>
        public double Height { get; set; }

        /// <summary>
        /// Gets or sets the overall width (mm).
        /// </summary>
        public double Width { get; set; }

        /// <summary>
        /// Gets or sets the wall or leg thickness (mm).
        /// </summary>
        public double Thickness { get; set; }

        /// <summary>
        /// Gets or sets the radius of the inner corners (mm).
        /// </summary>
        public double InnerFilletRadius { get; set; }

        /// <summary>
        /// Gets or sets the radius of the outer corners (mm).
        /// </summary>
        public double OuterFilletRadius { get; set; }
    }
}
