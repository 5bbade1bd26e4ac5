using System.ComponentModel;

namespace TALLENEX.Shared.Utility
{
    /// <summary>
    /// Converts a <see cref="NthPower"/> to and from its string form; the power is that of the value being edited, else 1.
    /// </summary>
    public class NthPowerConverter : UnitTypeConverter
    {
        /// <inheritdoc/>
        protected override object Parse(ITypeDescriptorContext context, string text)
        {
            object current = context?.PropertyDescriptor?.GetValue(context.Instance);
            return NthPower.Parse(text, null, current is NthPower ? ((NthPower)current).Power : 1);
        }
    }
}
