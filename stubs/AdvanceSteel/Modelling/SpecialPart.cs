// Stands in for Advance Steel's SpecialPart: a block with its item number and sizes.
using Autodesk.AdvanceSteel.ConstructionTypes;

namespace Autodesk.AdvanceSteel.Modelling
{
    /// <summary>
    /// A special part.
    /// </summary>
    public class SpecialPart : AtomicElement
    {
        /// <summary>Gets the item number.</summary>
        public string ItemNumber
        {
            get { return Text("ItemNumber"); }
        }

        /// <summary>Gets the denotation.</summary>
        public string Denotation
        {
            get { return Text("Denotation"); }
        }

        /// <summary>Gets the block name.</summary>
        public string BlockName
        {
            get { return Text("BlockName"); }
        }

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

        /// <summary>Gets the depth in mm.</summary>
        public double Depth
        {
            get { return Number("Depth"); }
        }

        /// <summary>Gets the paint area in mm².</summary>
        public double PaintArea
        {
            get { return Number("PaintArea"); }
        }

        /// <summary>Gets the weight in kg.</summary>
        public double Weight
        {
            get { return Number("Weight"); }
        }
    }
}
