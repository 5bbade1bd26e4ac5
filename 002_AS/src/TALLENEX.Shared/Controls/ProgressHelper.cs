namespace TALLENEX.Shared.Controls
{
    /// <summary>
    /// Progress arithmetic for the import workers.
    /// </summary>
    public static class ProgressHelper
    {
        /// <summary>
        /// The overall percentage reached after item index of count, when the items fill the span from startPercent to endPercent.
        /// </summary>
        /// <param name="index">the item reached</param>
        /// <param name="count">the number of items</param>
        /// <param name="startPercent">the percentage before the first item</param>
        /// <param name="endPercent">the percentage after the last item</param>
        public static int GetTotalProgress(int index, int count, int startPercent, int endPercent)
        {
            return count <= 0 ? endPercent : startPercent + (int)((long)index * (endPercent - startPercent) / count);
        }
    }
}
