// Stands in for ODA Teigha's OdRxDynamicLinker: there are no native modules to load here.
namespace Teigha.Core
{
    /// <summary>
    /// Loads the library's modules.
    /// </summary>
    public sealed class OdRxDynamicLinker
    {
        /// <summary>
        /// Loads a module by name; the stand-in has none (it evaluates no fields), so nothing is loaded.
        /// </summary>
        public void loadModule(string moduleName)
        {
        }
    }
}
