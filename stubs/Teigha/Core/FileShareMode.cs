// Stands in for ODA Teigha's FileShareMode.
namespace Teigha.Core
{
    /// <summary>
    /// How a file that is read is shared with others.
    /// </summary>
    public enum FileShareMode
    {
        /// <summary>Others may read and write.</summary>
        kShareDenyNo,
        /// <summary>Others may read.</summary>
        kShareDenyWrite,
        /// <summary>Others may write.</summary>
        kShareDenyRead,
        /// <summary>Others may do neither.</summary>
        kShareDenyReadWrite
    }
}
