// Stands in for ODA Teigha's Helpers (only odUninit).
namespace Teigha.Core
{
    /// <summary>
    /// The library's helper functions.
    /// </summary>
    public static class Helpers
    {
        /// <summary>
        /// Releases what the library holds; the stand-in holds nothing between reads.
        /// </summary>
        public static void odUninit()
        {
        }
    }
}
