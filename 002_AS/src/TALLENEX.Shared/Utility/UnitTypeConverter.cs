using System;
using System.ComponentModel;
using System.Globalization;

namespace TALLENEX.Shared.Utility
{
    /// <summary>
    /// The common part of the unit type converters: a unit converts from a string with its own Parse
    /// and to a string with its own ToString.
    /// </summary>
    public abstract class UnitTypeConverter : TypeConverter
    {
        /// <summary>
        /// Parses the text into the unit type.
        /// </summary>
        /// <param name="context">The context of the conversion, which may be null.</param>
        /// <param name="text">The text to parse.</param>
        /// <returns>The parsed unit.</returns>
        protected abstract object Parse(ITypeDescriptorContext context, string text);

        /// <inheritdoc/>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        /// <inheritdoc/>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        /// <inheritdoc/>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            if (text != null)
            {
                return Parse(context, text.Trim());
            }
            return base.ConvertFrom(context, culture, value);
        }

        /// <inheritdoc/>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is IUnit)
            {
                return value.ToString();
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
