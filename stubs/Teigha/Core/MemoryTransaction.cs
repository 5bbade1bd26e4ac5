// Stands in for ODA Teigha's MemoryTransaction.
namespace Teigha.Core
{
    /// <summary>
    /// A transaction of the <see cref="MemoryManager"/>.
    /// </summary>
    public sealed class MemoryTransaction
    {
    }
}
