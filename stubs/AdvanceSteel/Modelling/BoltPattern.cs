// Stands in for Advance Steel's bolt patterns: screws of a length, diameter, standard and grade, in Nx × Ny or a circle.
using Autodesk.AdvanceSteel.ConstructionTypes;

namespace Autodesk.AdvanceSteel.Modelling
{
    /// <summary>
    /// A pattern of holes.
    /// </summary>
    public class BoltPattern : AtomicElement
    {
    }

    /// <summary>
    /// A pattern of screws.
    /// </summary>
    public class ScrewBoltPattern : BoltPattern
    {
        /// <summary>
        /// Where the screws are put in.
        /// </summary>
        public new enum eAssemblyLocation
        {
            kWrong, kUnknown, kSite, kSiteDrill, kAssembly
        }

        /// <summary>Gets where the screws are put in.</summary>
        public eAssemblyLocation AssemblyLocation
        {
            get { return Choice<eAssemblyLocation>("AssemblyLocation"); }
        }

        /// <summary>Gets the screw length in mm.</summary>
        public double ScrewLength
        {
            get { return Number("ScrewLength"); }
        }

        /// <summary>Gets the screw diameter in mm.</summary>
        public double ScrewDiameter
        {
            get { return Number("ScrewDiameter"); }
        }

        /// <summary>Gets the screws' standard.</summary>
        public string Standard
        {
            get { return Text("Standard"); }
        }

        /// <summary>Gets the screws' grade.</summary>
        public string Grade
        {
            get { return Text("Grade"); }
        }
    }

    /// <summary>
    /// A pattern of Nx × Ny screws.
    /// </summary>
    public class CountableScrewBoltPattern : ScrewBoltPattern
    {
        /// <summary>Gets the number of screws in x.</summary>
        public int Nx
        {
            get { return (int)Number("Nx"); }
        }

        /// <summary>Gets the number of screws in y.</summary>
        public int Ny
        {
            get { return (int)Number("Ny"); }
        }
    }

    /// <summary>A finite rectangular pattern.</summary>
    public class FinitRectScrewBoltPattern : CountableScrewBoltPattern
    {
    }

    /// <summary>An infinite pattern from its middle.</summary>
    public class InfinitMidScrewBoltPattern : CountableScrewBoltPattern
    {
    }

    /// <summary>An infinite rectangular pattern.</summary>
    public class InfinitRectScrewBoltPattern : CountableScrewBoltPattern
    {
    }

    /// <summary>A pattern of anchors.</summary>
    public class AnchorPattern : CountableScrewBoltPattern
    {
    }

    /// <summary>
    /// Screws on a circle.
    /// </summary>
    public class CircleScrewBoltPattern : ScrewBoltPattern
    {
        /// <summary>Gets the number of screws.</summary>
        public int NumberOfScrews
        {
            get { return (int)Number("NumberOfScrews"); }
        }
    }
}
