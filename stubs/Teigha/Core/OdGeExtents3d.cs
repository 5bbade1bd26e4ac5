// Stands in for ODA Teigha's OdGeExtents3d.
namespace Teigha.Core
{
    /// <summary>
    /// An axis-aligned box.
    /// </summary>
    public sealed class OdGeExtents3d
    {
        /// <summary>
        /// Both corners start at the origin here, unlike Teigha, whose new extents are invalid.
        /// </summary>
        internal OdGePoint3d mMin = new OdGePoint3d();
        internal OdGePoint3d mMax = new OdGePoint3d();

        /// <summary>Gets the lowest corner.</summary>
        public OdGePoint3d minPoint()
        {
            return mMin;
        }

        /// <summary>Gets the highest corner.</summary>
        public OdGePoint3d maxPoint()
        {
            return mMax;
        }
    }
}
