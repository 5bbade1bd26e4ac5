// Stands in for GREX's IGREXMember5 (GraitecModelExchange, Graitec's COM library): only the members GraitecImport calls.
namespace GraitecModelExchange
{
    /// <summary>
    /// A part with its production details and the main part of its assembly.
    /// </summary>
    public interface IGREXMember5
    {
        /// <summary>
        /// Gets the fabrication station.
        /// </summary>
        string FabricationStation { get; }

        /// <summary>
        /// Gets the purchase order number.
        /// </summary>
        string PONumber { get; }

        /// <summary>
        /// Gets the requisition number.
        /// </summary>
        string RequisitionNumber { get; }

        /// <summary>
        /// Gets the supplier.
        /// </summary>
        string Supplier { get; }

        /// <summary>
        /// Gets the main part of the assembly the part belongs to.
        /// </summary>
        GREXMainPart MainPartEx { get; }
    }
}
