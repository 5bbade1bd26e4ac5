// Stands in for ODA Teigha's ExSystemServices: the stand-in reads files through System.IO.
namespace Teigha.Core
{
    /// <summary>
    /// The system services (files, time) the library is initialised with.
    /// </summary>
    public class ExSystemServices
    {
    }
}
