// Stands in for Advance Steel's Beam: a profile section, weight and length.
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Profiles;

namespace Autodesk.AdvanceSteel.Modelling
{
    /// <summary>
    /// A beam.
    /// </summary>
    public class Beam : MainAlias
    {
        /// <summary>Gets the section name (HEA200).</summary>
        public string ProfSectionName
        {
            get { return Text("ProfSectionName"); }
        }

        /// <summary>Gets the section type (HEA).</summary>
        public string ProfSectionType
        {
            get { return Text("ProfSectionType"); }
        }

        /// <summary>Gets the beam's profile.</summary>
        public ProfileType GetProfType()
        {
            return new ProfileType(Number("Width"), Number("Height"));
        }

        /// <summary>Gets the beam's length in mm.</summary>
        public double GetLength()
        {
            return Number("Length");
        }
    }
}
