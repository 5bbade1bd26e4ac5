using System.ComponentModel;

namespace TALLENEX.Shared.Utility
{
    /// <summary>
    /// Converts a <see cref="Volume"/> to and from its string form.
    /// </summary>
    public class VolumeConverter : UnitTypeConverter
    {
        /// <inheritdoc/>
        protected override object Parse(ITypeDescriptorContext context, string text)
        {
            // The context is not passed on, so only the text decides the volume.
            return Volume.Parse(text, null);
        }
    }
}
