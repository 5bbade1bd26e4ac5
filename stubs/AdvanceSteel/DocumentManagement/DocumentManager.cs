// Stands in for Advance Steel's document manager: the current drawing (the one ModelFile.Open opened) and its locks.
namespace Autodesk.AdvanceSteel.DocumentManagement
{
    /// <summary>
    /// The open drawings.
    /// </summary>
    public static class DocumentManager
    {
        internal static Document mCurrent;

        /// <summary>Gets the current drawing.</summary>
        public static Document GetCurrentDocument()
        {
            return mCurrent;
        }

        /// <summary>Locks the current drawing.</summary>
        public static void LockCurrentDocument()
        {
            mCurrent.CurrentDatabase.mLocks++;
        }

        /// <summary>Unlocks the current drawing.</summary>
        public static void UnlockCurrentDocument()
        {
            mCurrent.CurrentDatabase.mLocks--;
        }
    }
}
