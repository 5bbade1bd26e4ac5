// Stands in for GREX's IGREXRebar (GraitecModelExchange, Graitec's COM library): only the members GraitecImport calls.
namespace GraitecModelExchange
{
    /// <summary>
    /// A reinforcing bar: a circle swept along its definition points.
    /// </summary>
    public interface IGREXRebar
    {
        /// <summary>
        /// Gets the mark.
        /// </summary>
        string Mark { get; }

        /// <summary>
        /// Gets the standard.
        /// </summary>
        string Standard { get; }

        /// <summary>
        /// Gets the diameter (m).
        /// </summary>
        double Diameter { get; }

        /// <summary>
        /// Gets the steel grade.
        /// </summary>
        string SteelGrade { get; }

        /// <summary>
        /// Gets the category name.
        /// </summary>
        string CategoryName { get; }

        /// <summary>
        /// Gets the steel limit.
        /// </summary>
        double SteelLimit { get; }

        /// <summary>
        /// Gets 1 when the bar has a hook at its start, else 0.
        /// </summary>
        int HasHook1 { get; }

        /// <summary>
        /// Gets 1 when the bar has a hook at its end, else 0.
        /// </summary>
        int HasHook2 { get; }

        /// <summary>
        /// Gets the angle of the hook at the start.
        /// </summary>
        double HookAngle1 { get; }

        /// <summary>
        /// Gets the angle of the hook at the end.
        /// </summary>
        double HookAngle2 { get; }

        /// <summary>
        /// Gets 1 when the bar is a closed frame (the last point joins the first), else 0.
        /// </summary>
        int IsFrame { get; }

        /// <summary>
        /// Gets the number of definition points.
        /// </summary>
        int NbOfDefinitionPoints { get; }

        /// <summary>
        /// Gets a definition point (m).
        /// </summary>
        GREXGeometryPoint get_DefinitionPoint(int index);
    }
}
