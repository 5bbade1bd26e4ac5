// Stands in for ODA Teigha's OdDbText (DXF TEXT).
using Teigha.Core;

namespace Teigha.TD
{
    /// <summary>
    /// A line of text.
    /// </summary>
    public sealed class OdDbText : OdDbEntity
    {
        private readonly string mText;
        private readonly double mHeight;
        private readonly OdGePoint3d mPosition;
        private readonly double mRotation;

        internal OdDbText(string text, double height, OdGePoint3d position, double rotation)
        {
            mText = text;
            mHeight = height;
            mPosition = position;
            mRotation = rotation;
        }

        /// <summary>Gets the text.</summary>
        public string textString()
        {
            return mText;
        }

        /// <summary>Gets the height of the capitals.</summary>
        public double height()
        {
            return mHeight;
        }

        /// <summary>Gets the world position of the start of the base line.</summary>
        public OdGePoint3d position()
        {
            return new OdGePoint3d(mPosition.x, mPosition.y, mPosition.z);
        }

        /// <summary>Gets the rotation in radians.</summary>
        public double rotation()
        {
            return mRotation;
        }
    }
}
