// Stands in for Advance Steel's welds and connectors (shear studs in Nx × Ny).
using Autodesk.AdvanceSteel.ConstructionTypes;

namespace Autodesk.AdvanceSteel.Modelling
{
    /// <summary>
    /// A weld pattern.
    /// </summary>
    public class WeldPattern : AtomicElement
    {
    }

    /// <summary>
    /// A connector.
    /// </summary>
    public class Connector : AtomicElement
    {
        /// <summary>Gets the arrangement of the connectors.</summary>
        public Arranger Arranger
        {
            get { return new Arranger((int)Number("Nx"), (int)Number("Ny")); }
        }

        /// <summary>Gets the length in mm.</summary>
        public double Length
        {
            get { return Number("Length"); }
        }

        /// <summary>Gets the diameter in mm.</summary>
        public double Diameter
        {
            get { return Number("Diameter"); }
        }

        /// <summary>Gets the standard.</summary>
        public string Standard
        {
            get { return Text("Standard"); }
        }

        /// <summary>Gets the grade.</summary>
        public string Grade
        {
            get { return Text("Grade"); }
        }
    }

    /// <summary>
    /// The counts of an arrangement.
    /// </summary>
    public sealed class Arranger
    {
        internal Arranger(int nx, int ny)
        {
            Nx = nx;
            Ny = ny;
        }

        /// <summary>Gets the count in x.</summary>
        public int Nx { get; }

        /// <summary>Gets the count in y.</summary>
        public int Ny { get; }
    }
}
