namespace TALLENEX.Shared.ModelObjects
{
    /// <summary>
    /// A fitting (bolt or weld) of a model.
    /// </summary>
    public static class Fitting
    {
        /// <summary>
        /// Where a fitting is made.
        /// </summary>
        public enum OwnershipType
        {
            /// <summary>In the shop.</summary>
            Shop,
            /// <summary>On site.</summary>
            Field,
            /// <summary>Not stated.</summary>
            Common
        }
    }
}
