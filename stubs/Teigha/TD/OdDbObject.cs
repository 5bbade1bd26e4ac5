// Stands in for ODA Teigha's OdDbObject, the base of a drawing's objects.
using Teigha.Core;

namespace Teigha.TD
{
    /// <summary>
    /// An object of a drawing.
    /// </summary>
    public abstract class OdDbObject : OdRxObject
    {
        /// <summary>
        /// Gets the object's class, named as in the drawing format (OdDbLine is AcDbLine).
        /// </summary>
        public override OdRxClass isA()
        {
            // Each call makes a new class object here, unlike the library, where a class is one
            // shared object; compare classes by name(), not by reference.
            return new OdRxClass("AcDb" + GetType().Name.Substring("OdDb".Length));
        }
    }
}
