// Stands in for GREX's IGREXModel (GraitecModelExchange, Graitec's COM library): only the members GraitecImport calls.
namespace GraitecModelExchange
{
    /// <summary>
    /// A GTC model: the objects read from a GTC XML file.
    /// </summary>
    public interface IGREXModel
    {
        /// <summary>
        /// Reads the objects of a GTC XML file.
        /// </summary>
        void ReadFromFile(string fileName);

        /// <summary>
        /// Gets the objects read, in the order of the file.
        /// </summary>
        object[] Objects { get; }
    }
}
