// Stands in for ODA Teigha's TextHorzMode (the horizontal justification of text).
namespace Teigha.Core
{
    /// <summary>
    /// The horizontal justification of text.
    /// </summary>
    public enum TextHorzMode
    {
        /// <summary>Left.</summary>
        kTextLeft = 0,
        /// <summary>Centre.</summary>
        kTextCenter = 1,
        /// <summary>Right.</summary>
        kTextRight = 2,
        /// <summary>Aligned between two points.</summary>
        kTextAlign = 3,
        /// <summary>Middle.</summary>
        kTextMid = 4,
        /// <summary>Fitted between two points.</summary>
        kTextFit = 5
    }
}
