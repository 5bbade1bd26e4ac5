namespace TALLENEX.Applications.StruWalker.Controls.Profiles
{
    /// <summary>
    /// The base of the named section profiles (RHS, CHS, I, T, L, U…) a model's members use.
    /// </summary>
    public abstract class SectionProfile
    {
        /// <summary>
        /// Creates a profile.
        /// </summary>
        /// <param name="name">its name, e.g. "RHS 100x50x5"</param>
        protected SectionProfile(string name)
        {
            Name = name;
        }

        /// <summary>
        /// The name.
        /// </summary>
        public string Name { get; private set; }
    }
}
