// Part of the stand-in for GREX (GraitecModelExchange, Graitec's COM library): a type of the objects GREXModelClass reads.
using System.Collections.Generic;

namespace GraitecModelExchange
{
    /// <summary>
    /// A reinforcing bar, read from a Rebar element.
    /// </summary>
    public class GREXRebar : GREXObject, IGREXRebar
    {
        /// <summary>
        /// Gets or sets the mark.
        /// </summary>
        public string Mark { get; set; }

        /// <summary>
        /// Gets or sets the standard.
        /// </summary>
        public string Standard { get; set; }

        /// <summary>
        /// Gets or sets the diameter (m).
        /// </summary>
        public double Diameter { get; set; }

        /// <summary>
        /// Gets or sets the steel grade.
        /// </summary>
        public string SteelGrade { get; set; }

        /// <summary>
        /// Gets or sets the category name.
        /// </summary>
        public string CategoryName { get; set; }

        /// <summary>
        /// Gets or sets the steel limit.
        /// </summary>
        public double SteelLimit { get; set; }

        /// <summary>
        /// Gets or sets 1 when the bar has a hook at its start, else 0.
        /// </summary>
        public int HasHook1 { get; set; }

        /// <summary>
        /// Gets or sets 1 when the bar has a hook at its end, else 0.
        /// </summary>
        public int HasHook2 { get; set; }

        /// <summary>
        /// Gets or sets the angle of the hook at the start.
        /// </summary>
        public double HookAngle1 { get; set; }

        /// <summary>
        /// Gets or sets the angle of the hook at the end.
        /// </summary>
        public double HookAngle2 { get; set; }

        /// <summary>
        /// Gets or sets 1 when the bar is a closed frame, else 0.
        /// </summary>
        public int IsFrame { get; set; }

        /// <summary>
        /// Gets the definition points (m).
        /// </summary>
        public List<GREXGeometryPoint> DefinitionPoints { get; } = new List<GREXGeometryPoint>();

        /// <summary>
        /// Gets the number of definition points.
        /// </summary>
        public int NbOfDefinitionPoints
        {
            get { return DefinitionPoints.Count; }
        }

        /// <summary>
        /// Gets a definition point (m).
        /// </summary>
        public GREXGeometryPoint get_DefinitionPoint(int index)
        {
            return DefinitionPoints[index];
        }
    }
}
