// Stands in for ODA Teigha's MemoryManager: nothing native is allocated here, so transactions hold nothing.
namespace Teigha.Core
{
    /// <summary>
    /// Groups the native objects made between a transaction's start and stop.
    /// </summary>
    public sealed class MemoryManager
    {
        private static readonly MemoryManager mInstance = new MemoryManager();

        /// <summary>
        /// Gets the one memory manager.
        /// </summary>
        public static MemoryManager GetMemoryManager()
        {
            return mInstance;
        }

        /// <summary>
        /// Starts a transaction.
        /// </summary>
        public MemoryTransaction StartTransaction()
        {
            return new MemoryTransaction();
        }

        /// <summary>
        /// Stops a transaction.
        /// </summary>
        public void StopTransaction(MemoryTransaction transaction)
        {
        }

        /// <summary>
        /// Stops every transaction.
        /// </summary>
        public void StopAll()
        {
        }
    }
}
