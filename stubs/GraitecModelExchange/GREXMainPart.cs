// Stands in for GREX's GREXMainPart (GraitecModelExchange, Graitec's COM library): only the members GraitecImport calls.
namespace GraitecModelExchange
{
    /// <summary>
    /// The main part of an assembly, with the assembly's approval, shipping and galvanizing details; its ID is the main part's.
    /// </summary>
    public class GREXMainPart
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Gets or sets the approval comment.
        /// </summary>
        public string ApprovalComment { get; set; }

        /// <summary>
        /// Gets or sets the approval status.
        /// </summary>
        public eApprovalStatus ApprovalStatus { get; set; }

        /// <summary>
        /// Gets or sets the approval status code.
        /// </summary>
        public string ApprovalStatusCode { get; set; }

        /// <summary>
        /// Gets or sets the carrier.
        /// </summary>
        public string Carrier { get; set; }

        /// <summary>
        /// Gets or sets the delivery date, or empty.
        /// </summary>
        public string DeliveryDate { get; set; }

        /// <summary>
        /// Gets or sets the shipped date, or empty.
        /// </summary>
        public string ShippedDate { get; set; }

        /// <summary>
        /// Gets or sets the galvanizing confidence.
        /// </summary>
        public string GalvanizingConfidence { get; set; }

        /// <summary>
        /// Gets or sets the galvanizing construction class.
        /// </summary>
        public string GalvanizingConstructionClass { get; set; }

        /// <summary>
        /// Gets or sets the galvanizing detail class.
        /// </summary>
        public string GalvanizingDetailClass { get; set; }

        /// <summary>
        /// Gets or sets the load number.
        /// </summary>
        public string LoadNumber { get; set; }
    }
}
