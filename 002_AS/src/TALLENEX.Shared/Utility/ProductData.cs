namespace TALLENEX.Shared.Utility
{
    /// <summary>
    /// Facts about the running product.
    /// </summary>
    public static class ProductData
    {
        /// <summary>
        /// The product's name as users see it; null until the program sets it.
        /// </summary>
        public static string ProductName { get; set; }

        /// <summary>
        /// Whether the program has set the product's facts.
        /// </summary>
        public static bool Initialised
        {
            get { return !string.IsNullOrEmpty(ProductName); }
        }
    }
}
