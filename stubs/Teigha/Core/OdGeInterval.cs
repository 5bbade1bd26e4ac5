// Stands in for ODA Teigha's OdGeInterval.
namespace Teigha.Core
{
    /// <summary>
    /// A parameter range.
    /// </summary>
    public sealed class OdGeInterval
    {
        internal double mLower;
        internal double mUpper;

        /// <summary>
        /// Gets the lower and upper bounds.
        /// </summary>
        public void getBounds(out double lower, out double upper)
        {
            lower = mLower;
            upper = mUpper;
        }
    }
}
