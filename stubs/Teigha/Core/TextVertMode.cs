// Stands in for ODA Teigha's TextVertMode (the vertical justification of text).
namespace Teigha.Core
{
    /// <summary>
    /// The vertical justification of text.
    /// </summary>
    public enum TextVertMode
    {
        /// <summary>On the base line.</summary>
        kTextBase = 0,
        /// <summary>Bottom.</summary>
        kTextBottom = 1,
        /// <summary>Middle.</summary>
        kTextVertMid = 2,
        /// <summary>Top.</summary>
        kTextTop = 3
    }
}
