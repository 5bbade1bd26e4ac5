// Stands in for ODA Teigha's ExHostAppServices: readFile reads an ASCII DXF drawing (see DxfReader); a binary DWG gets an error.
using Teigha.Core;

namespace Teigha.TD
{
    /// <summary>
    /// The services a host program gives the library; a host subclasses it to answer for passwords and name its product.
    /// </summary>
    public class ExHostAppServices
    {
        /// <summary>
        /// Reads a drawing file into a database.
        /// </summary>
        /// <param name="path">the file</param>
        /// <param name="allowCPConversion">whether to convert code pages (text is read as UTF-8 here)</param>
        /// <param name="partialLoad">whether to load objects only when they are opened (all are read here)</param>
        /// <param name="shareMode">how the file is shared while it is read</param>
        /// <param name="password">the password of an encrypted drawing (DXF is never encrypted)</param>
        /// <returns>the database</returns>
        /// <exception cref="System.NotSupportedException">the file is a binary DWG or binary DXF</exception>
        /// <exception cref="System.IO.InvalidDataException">the file is not a well-formed DXF drawing</exception>
        public OdDbDatabase readFile(string path, bool allowCPConversion, bool partialLoad, FileShareMode shareMode, string password)
        {
            return new DxfReader(path).Read();
        }

        /// <summary>
        /// Gets the password of an encrypted drawing; by default there is none.
        /// </summary>
        public virtual bool getPassword(string dwgName, bool isXref, ref string password)
        {
            return false;
        }

        /// <summary>
        /// Gets the name of the host's product.
        /// </summary>
        public virtual string product()
        {
            return string.Empty;
        }
    }
}
