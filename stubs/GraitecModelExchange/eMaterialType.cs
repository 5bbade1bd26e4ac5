// Stands in for GREX's eMaterialType (GraitecModelExchange, Graitec's COM library): only the members GraitecImport calls.
namespace GraitecModelExchange
{
    /// <summary>
    /// The kind of a material.
    /// </summary>
    public enum eMaterialType
    {
        /// <summary>Concrete.</summary>
        mtConcrete,
        /// <summary>Any other material.</summary>
        mtGeneric,
        /// <summary>Steel.</summary>
        mtSteel,
        /// <summary>Wood.</summary>
        mtWood
    }
}
