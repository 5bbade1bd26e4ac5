// Stands in for ODA Teigha's Globals (only odrxDynamicLinker).
namespace Teigha.Core
{
    /// <summary>
    /// The library's global functions.
    /// </summary>
    public static class Globals
    {
        private static readonly OdRxDynamicLinker mLinker = new OdRxDynamicLinker();

        /// <summary>
        /// Gets the linker that loads modules.
        /// </summary>
        public static OdRxDynamicLinker odrxDynamicLinker()
        {
            return mLinker;
        }
    }
}
