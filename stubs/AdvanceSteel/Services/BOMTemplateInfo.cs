// Stands in for Advance Steel's BOM template reference and the results of a BOM run.
namespace Autodesk.AdvanceSteel.Services
{
    /// <summary>
    /// Where a BOM template is kept.
    /// </summary>
    public enum eDatabaseLocation
    {
        kMainDb
    }

    /// <summary>
    /// A BOM template to run.
    /// </summary>
    public sealed class BOMTemplateInfo
    {
        /// <summary>The template's key.</summary>
        public int key;

        /// <summary>Where the template is kept.</summary>
        public eDatabaseLocation location;
    }

    /// <summary>
    /// What a BOM run reported.
    /// </summary>
    public sealed class BOMRunResults
    {
        /// <summary>Gets the number of pieces listed.</summary>
        public int TotalQuantityOfAllPieces { get; internal set; }
    }
}
