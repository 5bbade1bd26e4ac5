namespace TALLENEX.Shared.StruCad
{
    /// <summary>
    /// The member of the resource class that the export dialogs use and no generated piece holds.
    /// </summary>
    public partial class StruCadSystemStrings
    {
        /// <summary>
        ///   Looks up a localized string similar to StruWalker File.
        /// </summary>
        public static string StruWalkerFileCaption
        {
            get
            {
                return ResourceManager.GetString("StruWalkerFileCaption", resourceCulture);
            }
        }
    }
}
