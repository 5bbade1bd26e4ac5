// Stands in for AutoCAD's colours: a colour's RGB value, and whether an entity takes its layer's.
namespace Autodesk.AutoCAD.Colors
{
    /// <summary>
    /// A colour.
    /// </summary>
    public sealed class Color
    {
        internal Color(System.Drawing.Color value)
        {
            ColorValue = value;
        }

        /// <summary>Gets the colour's RGB value.</summary>
        public System.Drawing.Color ColorValue { get; }
    }

    /// <summary>
    /// How an entity is coloured.
    /// </summary>
    public sealed class EntityColor
    {
        internal EntityColor(bool byLayer)
        {
            IsByLayer = byLayer;
        }

        /// <summary>Gets whether the entity takes its layer's colour.</summary>
        public bool IsByLayer { get; }
    }
}
