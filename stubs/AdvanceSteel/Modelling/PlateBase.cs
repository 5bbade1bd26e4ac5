// Stands in for Advance Steel's PlateBase: length, width, thickness and area of a plate.
using Autodesk.AdvanceSteel.ConstructionTypes;

namespace Autodesk.AdvanceSteel.Modelling
{
    /// <summary>
    /// A plate of any kind.
    /// </summary>
    public class PlateBase : MainAlias
    {
        /// <summary>Gets the length in mm.</summary>
        public double Length
        {
            get { return Number("Length"); }
        }

        /// <summary>Gets the width in mm.</summary>
        public double Width
        {
            get { return Number("Width"); }
        }

        /// <summary>Gets the thickness in mm.</summary>
        public double Thickness
        {
            get { return Number("Thickness"); }
        }

        /// <summary>Gets the area of a face in mm² (length × width).</summary>
        public double GetArea()
        {
            return Length * Width;
        }
    }
}
