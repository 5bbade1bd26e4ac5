// Stands in for Advance Steel's Plate and its kinds.
using Autodesk.AdvanceSteel.Modeler;

namespace Autodesk.AdvanceSteel.Modelling
{
    /// <summary>
    /// A plate.
    /// </summary>
    public class Plate : PlateBase
    {
        /// <summary>
        /// Gets the plate's physical length and width in mm.
        /// </summary>
        public void GetPhysLengthAndWidth(out double length, out double width)
        {
            length = Length;
            width = Width;
        }
    }

    /// <summary>
    /// A folded plate.
    /// </summary>
    public class FoldedPlate : Plate
    {
        /// <summary>
        /// Gets the plate's body: its box.
        /// </summary>
        public ModelerBody GetModeler(BodyContext.eBodyContext context)
        {
            // Ignores the context, which in Advance Steel picks the body returned.
            return new ModelerBody(Text("Box"));
        }
    }

    /// <summary>
    /// A grating.
    /// </summary>
    public class Grating : Plate
    {
        /// <summary>Gets the grating size.</summary>
        public string GratingSize
        {
            get { return Text("GratingSize"); }
        }

        /// <summary>Gets the grating class.</summary>
        public string GratingClass
        {
            get { return Text("GratingClass"); }
        }
    }
}
