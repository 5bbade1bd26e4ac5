// Stands in for ODA Teigha's OdDbMText (DXF MTEXT). Without fonts the actual size is the one the file records (groups 42, 43), else
// the reference width (41) or a cell of the text height per character, and the text height per line.
using System.Text;
using Teigha.Core;

namespace Teigha.TD
{
    /// <summary>
    /// A paragraph of text attached at one of nine points of its frame.
    /// </summary>
    public sealed class OdDbMText : OdDbEntity
    {
        private readonly string mContents;
        private readonly OdGePoint3d mLocation;
        private readonly double mRotation;
        private readonly int mAttachment;
        private readonly double mWidth;
        private readonly double mHeight;

        /// <param name="contents">the text with its format codes</param>
        /// <param name="location">the world position of the attachment point</param>
        /// <param name="rotation">the rotation in radians</param>
        /// <param name="attachment">1 to 9: top left, top centre, top right, middle left ... bottom right</param>
        /// <param name="width">the width of the text</param>
        /// <param name="height">the height of the text</param>
        internal OdDbMText(string contents, OdGePoint3d location, double rotation, int attachment, double width, double height)
        {
            mContents = contents;
            mLocation = location;
            mRotation = rotation;
            mAttachment = attachment;
            mWidth = width;
            mHeight = height;
        }

        /// <summary>Gets the text with its format codes.</summary>
        public string contents()
        {
            return mContents;
        }

        /// <summary>Gets the text without its format codes: groups, fonts, heights, colours and the like go, escaped characters
        /// and stacked text stay, and a paragraph break stays \P.</summary>
        public string text()
        {
            StringBuilder plain = new StringBuilder();
            for (int i = 0; i < mContents.Length; i++)
            {
                char c = mContents[i];
                if (c != '\\' || i + 1 == mContents.Length)
                {
                    if (c != '{' && c != '}')
                    {
                        plain.Append(c);
                    }

                    continue;
                }

                char code = mContents[++i];
                int end = mContents.IndexOf(';', i);
                if (code == 'P')
                {
                    plain.Append("\\P");
                }
                else if (code == '~')
                {
                    plain.Append(' ');
                }
                else if ("ACcFfHQTWpS".IndexOf(code) >= 0)
                {
                    end = end < 0 ? mContents.Length : end;
                    if (code == 'S')
                    {
                        plain.Append(mContents.Substring(i + 1, end - i - 1).Replace('^', '/').Replace('#', '/'));
                    }

                    i = end;
                }
                else if ("LlOoKk".IndexOf(code) < 0)
                {
                    plain.Append(code);
                }
            }

            return plain.ToString();
        }

        /// <summary>Gets the width the text takes.</summary>
        public double actualWidth()
        {
            return mWidth;
        }

        /// <summary>Gets the height the text takes.</summary>
        public double actualHeight()
        {
            return mHeight;
        }

        /// <summary>Gets the horizontal side of the attachment point.</summary>
        public TextHorzMode horizontalMode()
        {
            return (TextHorzMode)((mAttachment - 1) % 3);
        }

        /// <summary>Gets the vertical side of the attachment point.</summary>
        public TextVertMode verticalMode()
        {
            return new[] { TextVertMode.kTextTop, TextVertMode.kTextVertMid, TextVertMode.kTextBottom }[(mAttachment - 1) / 3];
        }

        /// <summary>Gets the world position of the attachment point.</summary>
        public OdGePoint3d location()
        {
            return new OdGePoint3d(mLocation.x, mLocation.y, mLocation.z);
        }

        /// <summary>Gets the rotation in radians.</summary>
        public double rotation()
        {
            return mRotation;
        }
    }
}
