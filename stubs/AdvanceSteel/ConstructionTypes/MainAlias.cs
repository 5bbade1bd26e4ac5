// Stands in for Advance Steel's MainAlias: a numbered part (beam or plate) with its approval, logistics and galvanizing values.
namespace Autodesk.AdvanceSteel.ConstructionTypes
{
    /// <summary>
    /// A beam or plate.
    /// </summary>
    public class MainAlias : AtomicElement
    {
        /// <summary>Galvanizing confidence.</summary>
        public enum eGalvanizingConfidence
        {
            kGalvanizingConfidence0, kGalvanizingConfidence1, kGalvanizingConfidence2, kGalvanizingConfidence3
        }

        /// <summary>Galvanizing construction class.</summary>
        public enum eGalvanizingConstructionClass
        {
            kGalvanizingConstructionClass0, kGalvanizingConstructionClass1, kGalvanizingConstructionClass2,
            kGalvanizingConstructionClass3, kGalvanizingConstructionClass4, kGalvanizingConstructionClass5
        }

        /// <summary>Galvanizing detail class.</summary>
        public enum eGalvanizingDetailClass
        {
            kGalvanizingDetailClass0, kGalvanizingDetailClass1, kGalvanizingDetailClass2, kGalvanizingDetailClass3
        }

        /// <summary>Gets or sets the approval comment.</summary>
        public string ApprovalComment
        {
            get { return Text("ApprovalComment"); }
            set { SetText("ApprovalComment", value); }
        }

        /// <summary>Gets or sets the approval status code.</summary>
        public string ApprovalStatusCode
        {
            get { return Text("ApprovalStatusCode"); }
            set { SetText("ApprovalStatusCode", value); }
        }

        /// <summary>Gets or sets the carrier.</summary>
        public string Carrier
        {
            get { return Text("Carrier"); }
            set { SetText("Carrier", value); }
        }

        /// <summary>Gets or sets the delivery date.</summary>
        public string DeliveryDate
        {
            get { return Text("DeliveryDate"); }
            set { SetText("DeliveryDate", value); }
        }

        /// <summary>Gets or sets the shipped date.</summary>
        public string ShippedDate
        {
            get { return Text("ShippedDate"); }
            set { SetText("ShippedDate", value); }
        }

        /// <summary>Gets or sets the fabrication station.</summary>
        public string FabricationStation
        {
            get { return Text("FabricationStation"); }
            set { SetText("FabricationStation", value); }
        }

        /// <summary>Gets or sets the heat number.</summary>
        public string HeatNumber
        {
            get { return Text("HeatNumber"); }
            set { SetText("HeatNumber", value); }
        }

        /// <summary>Gets or sets the load number.</summary>
        public string LoadNumber
        {
            get { return Text("LoadNumber"); }
            set { SetText("LoadNumber", value); }
        }

        /// <summary>Gets or sets the purchase order number.</summary>
        public string PONumber
        {
            get { return Text("PONumber"); }
            set { SetText("PONumber", value); }
        }

        /// <summary>Gets or sets the requisition number.</summary>
        public string RequisitionNumber
        {
            get { return Text("RequisitionNumber"); }
            set { SetText("RequisitionNumber", value); }
        }

        /// <summary>Gets or sets the supplier.</summary>
        public string Supplier
        {
            get { return Text("Supplier"); }
            set { SetText("Supplier", value); }
        }

        /// <summary>Gets the approval status.</summary>
        public ConstructionElement.eApprovalStatus ApprovalStatus
        {
            get { return Choice<ConstructionElement.eApprovalStatus>("ApprovalStatus"); }
        }

        /// <summary>Gets the galvanizing confidence.</summary>
        public eGalvanizingConfidence GalvanizingConfidence
        {
            get { return Choice<eGalvanizingConfidence>("GalvanizingConfidence"); }
        }

        /// <summary>Gets the galvanizing construction class.</summary>
        public eGalvanizingConstructionClass GalvanizingConstructionClass
        {
            get { return Choice<eGalvanizingConstructionClass>("GalvanizingConstructionClass"); }
        }

        /// <summary>Gets the galvanizing detail class.</summary>
        public eGalvanizingDetailClass GalvanizingDetailClass
        {
            get { return Choice<eGalvanizingDetailClass>("GalvanizingDetailClass"); }
        }

        /// <summary>
        /// Gets the part's weight in kg.
        /// </summary>
        public double GetStandardWeight()
        {
            return Number("Weight");
        }

        /// <summary>
        /// Gets the part's weight in g: 1 the gross weight, 2 the net weight.
        /// </summary>
        public double GetWeight(int kind)
        {
            return Number(kind == 1 ? "GrossWeight" : "Weight") * 1e3;
        }
    }
}
