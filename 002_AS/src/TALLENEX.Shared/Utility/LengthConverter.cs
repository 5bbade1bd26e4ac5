using System.ComponentModel;

namespace TALLENEX.Shared.Utility
{
    /// <summary>
    /// Converts a <see cref="Length"/> to and from its string form.
    /// </summary>
    public class LengthConverter : UnitTypeConverter
    {
        /// <inheritdoc/>
        protected override object Parse(ITypeDescriptorContext context, string text)
        {
            return Length.Parse(text);
        }
    }
}
