using System.ComponentModel;

namespace TALLENEX.Shared.Utility
{
    /// <summary>
    /// Converts a <see cref="Area"/> to and from its string form.
    /// </summary>
    public class AreaConverter : UnitTypeConverter
    {
        /// <inheritdoc/>
        protected override object Parse(ITypeDescriptorContext context, string text)
        {
            return Area.Parse(text, null);
        }
    }
}
