// Stands in for ODA Teigha's OdRxObject, the base of the library's objects.
namespace Teigha.Core
{
    /// <summary>
    /// An object of the library, which knows its class.
    /// </summary>
    public abstract class OdRxObject
    {
        /// <summary>
        /// Gets the object's class.
        /// </summary>
        public abstract OdRxClass isA();
    }
}
