namespace TALLENEX.Applications.StruWalker.Controls.Profiles
{
    /// <summary>
    /// The dimensions of a channel (U section).
    /// </summary>
    public class UProfile : SectionProfile
    {
        /// <summary>
        /// Creates the profile.
        /// </summary>
        /// <param name="name">its name</param>
        public UProfile(string name) : base(name)
        {
        }

        /// <summary>
        /// Gets or sets the overall depth (mm).
        /// </summary>
        public double Depth { get; set; }

        /// <summary>
        /// Gets or sets the flange width (mm).
        /// </summary>
        public double FlangeWidth { get; set; }

        /// <summary>
        /// Gets or sets the web thickness (mm).
        /// </summary>
        public double WebThickness { get; set; }

        /// <summary>
        /// Gets or sets the flange thickness (mm).
        /// </summary>
        public double FlangeThickness { get; set; }

        /// <summary>
        /// Gets or sets the radius of the root fillets (mm).
        /// </summary>
        public double FilletRadius { get; set; }

        /// <summary>
        /// Gets or sets the radius of the leg or flange edges (mm).
        /// </summary>
        public double EdgeRadius { get; set; }

        /// <summary>
        /// Gets or sets the slope of the flanges' inner faces (their tangent).
        /// </summary>
        public double FlangeSlope { get; set; }
    }
}
