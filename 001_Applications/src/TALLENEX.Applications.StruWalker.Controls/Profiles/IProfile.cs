namespace TALLENEX.Applications.StruWalker.Controls.Profiles
{
    /// <summary>
    /// The dimensions of an I section.
    /// </summary>
    public class IProfile : SectionProfile
    {
        /// <summary>
        /// Creates the profile.
        /// </summary>
        /// <param name="name">its name</param>
        public IProfile(string name) : base(name)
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
        /// Gets or sets the flange thickness (mm).
        /// </summary>
        public double FlangeThickness { get; set; }

        /// <summary>
        /// Gets or sets the web thickness (mm).
        /// </summary>
        public double WebThickness { get; set; }

        /// <summary>
        /// Gets or sets the radius of the root fillets (mm).
        /// </summary>
        public double FilletRadius { get; set; }
    }
}
