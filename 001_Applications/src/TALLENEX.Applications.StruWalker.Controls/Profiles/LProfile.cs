namespace TALLENEX.Applications.StruWalker.Controls.Profiles
{
    /// <summary>
    /// The dimensions of an angle (L section).
    /// </summary>
    public class LProfile : SectionProfile
    {
        /// <summary>
        /// Creates the profile.
        /// </summary>
        /// <param name="name">its name</param>
        public LProfile(string name) : base(name)
        {
        }

        /// <summary>
        /// Gets or sets the overall depth (mm).
        /// </summary>
        public double Depth { get; set; }

        /// <summary>
        /// Gets or sets the overall width (mm).
        /// </summary>
        public double Width { get; set; }

        /// <summary>
        /// Gets or sets the wall or leg thickness (mm).
        /// </summary>
        public double Thickness { get; set; }

        /// <summary>
        /// Gets or sets the radius of the root fillets (mm).
        /// </summary>
        public double FilletRadius { get; set; }

        /// <summary>
        /// Gets or sets the radius of the leg or flange edges (mm).
        /// </summary>
        public double EdgeRadius { get; set; }

        /// <summary>
        /// Gets or sets the slope of the legs' inner faces (their tangent).
        /// </summary>
        public double LegSlope { get; set; }
    }
}
