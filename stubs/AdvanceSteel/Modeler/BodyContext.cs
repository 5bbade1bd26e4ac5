// Stands in for Advance Steel's BodyContext.
namespace Autodesk.AdvanceSteel.Modeler
{
    /// <summary>
    /// Which body of a part is asked for.
    /// </summary>
    public static class BodyContext
    {
        /// <summary>
        /// The bodies of a part.
        /// </summary>
        public enum eBodyContext
        {
            kBuiltModel
        }
    }
}
