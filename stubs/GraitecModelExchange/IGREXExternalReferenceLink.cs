// Stands in for GREX's IGREXExternalReferenceLink (GraitecModelExchange, Graitec's COM library): only the members GraitecImport calls.
namespace GraitecModelExchange
{
    /// <summary>
    /// An object with files in the package: the Ids of the package relationships that name them.
    /// </summary>
    public interface IGREXExternalReferenceLink
    {
        /// <summary>
        /// Gets the relationship Ids of the files the object links to.
        /// </summary>
        void GetLinkedExternalReferences(ref string[] references);
    }
}
