// Stands in for Advance Steel's ProfileType: the sizes of a beam's section.
namespace Autodesk.AdvanceSteel.Profiles
{
    /// <summary>
    /// A beam's section.
    /// </summary>
    public sealed class ProfileType
    {
        /// <summary>
        /// The sizes of a section.
        /// </summary>
        public enum eCommonData
        {
            kWidth, kHeight
        }

        private readonly double mWidth;
        private readonly double mHeight;

        internal ProfileType(double width, double height)
        {
            mWidth = width;
            mHeight = height;
        }

        /// <summary>
        /// Gets a size of the section in mm.
        /// </summary>
        public double GetGeometricalData(eCommonData data)
        {
            return data == eCommonData.kWidth ? mWidth : mHeight;
        }
    }
}
