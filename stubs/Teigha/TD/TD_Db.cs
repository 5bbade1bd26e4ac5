// Stands in for ODA Teigha's TD_Db: the drawing library's set-up, which has nothing native to set up here.
using Teigha.Core;

namespace Teigha.TD
{
    /// <summary>
    /// Starts and ends the drawing library.
    /// </summary>
    public static class TD_Db
    {
        /// <summary>
        /// Starts the library with the given system services.
        /// </summary>
        public static void odInitialize(ExSystemServices services)
        {
        }

        /// <summary>
        /// Evaluates the fields of a drawing; the stand-in reads no fields, so there are none to evaluate.
        /// </summary>
        public static void oddbEvaluateFields(OdDbDatabase database, int context)
        {
        }

        /// <summary>
        /// Ends the library.
        /// </summary>
        public static void odUninitialize()
        {
        }
    }
}
