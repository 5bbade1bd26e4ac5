using System.ComponentModel;

namespace TALLENEX.Shared.Utility
{
    /// <summary>
    /// Converts a <see cref="Mass"/> to and from its string form.
    /// </summary>
    public class MassConverter : UnitTypeConverter
    {
        /// <inheritdoc/>
        protected override object Parse(ITypeDescriptorContext context, string text)
        {
            return Mass.Parse(text, null);
        }
    }
}
