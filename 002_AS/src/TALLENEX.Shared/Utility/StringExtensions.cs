using System;
using System.Text;

namespace TALLENEX.Shared.Utility
{
    /// <summary>
    /// String methods net48 lacks.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Replaces every occurrence of a string, compared the given way.
        /// </summary>
        /// <param name="text">the text searched</param>
        /// <param name="oldValue">what to replace; not empty</param>
        /// <param name="newValue">what to put instead; null removes</param>
        /// <param name="comparisonType">how to compare</param>
        public static string Replace(this string text, string oldValue, string newValue, StringComparison comparisonType)
        {
            if (string.IsNullOrEmpty(oldValue))
            {
                throw new ArgumentException("The string to replace is empty.", "oldValue");
            }

            StringBuilder result = new StringBuilder();
            int start = 0;
            int found;
            while ((found = text.IndexOf(oldValue, start, comparisonType)) >= 0)
            {
                result.Append(text, start, found - start).Append(newValue);
                start = found + oldValue.Length;
            }

            return result.Append(text, start, text.Length - start).ToString();
        }
    }
}
