// Stands in for ODA Teigha's OdRxClass.
namespace Teigha.Core
{
    /// <summary>
    /// The run-time class of an <see cref="OdRxObject"/>.
    /// </summary>
    public sealed class OdRxClass
    {
        private readonly string mName;

        /// <summary>
        /// Initializes a class of the given name.
        /// </summary>
        public OdRxClass(string name)
        {
            mName = name;
        }

        /// <summary>
        /// Gets the class name, e.g. AcDbLine.
        /// </summary>
        public string name()
        {
            return mName;
        }

        /// <summary>
        /// Gets the class name.
        /// </summary>
        public override string ToString()
        {
            return mName;
        }
    }
}
