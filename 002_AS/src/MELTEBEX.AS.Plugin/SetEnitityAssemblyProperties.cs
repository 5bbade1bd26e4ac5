using TALLENEX.Shared.Utility;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Profiles;
using MELTEBEX.AS.Plugin.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Xml;

namespace MELTEBEX.AS.Plugin
{
    /// <summary>
    /// This class essentialy serves as an anti-corruption layer between the entities passed from CADAccess
    /// and the C# .NET entities. This class takes the CADAccess entities and ports their information
    /// to C# .NET entities which are then used for the actual BIMReview creation.
    /// </summary>
    internal static class SetEnitityAssemblyProperties
    {
        #region Fields
        public static Autodesk.AdvanceSteel.DotNetRoots.Units.UnitsSet DocUnits;

        /// <summary>
        /// These strings are the XML attribute names in the output. Renaming one changes the
        /// exported format.
        /// </summary>
        private static readonly string kAdvanceSteelIdentifierAttribute = "AS_ID";
        private static readonly string kAreaAttribute = "Area";
        private static readonly string kAssembleyAttribute = "Assembly";
        private static readonly string kBoltCountAttribute = "BoltCount";
        private static readonly string kDepthAttribute = "Depth";
        private static readonly string kDiameterAttribute = "Diameter";
        private static readonly string kDrawingAttribute = "Drawing";
        private static readonly string kDrawnByAttribute = "DrawnBy";
        private static readonly string kGradeAttribute = "Grade";
        private static readonly string kIdentifierAttribute = "ID";
        private static readonly string kIsMainMemberAttribute = "IsMainPart";
        private static readonly string kLayerAttribute = "Layer";
        private static readonly string kLengthAttribute = "Length";
        private static readonly string kLotAttribute = "Lot";
        private static readonly string kMarkAttribute = "Mark";
        private static readonly string kMarkItemAttribute = "MarkItem";
        private static readonly string kMeasurementPrecisionAttribute = "MeasurementPrecision";
        private static readonly string kMeasurementTypeAttribute = "MeasurementType";
        private static readonly string kNameAttribute = "Name";
        private static readonly string kNotesAttribute = "Notes";
        private static readonly string kNumberInXAttribute = "NumberX";
        private static readonly string kNumberInYAttribute = "NumberY";
        private static readonly string kPaintFinishAttribute = "PaintFinish";
        private static readonly string kPhaseAttribute = "Phase";
        private static readonly string kPrelimMarkAttribute = "PrelimMark";
        private static readonly string kProfileAttribute = "Profile";
        private static readonly string kQuantityAttribute = "Quantity";
        private static readonly string kRevisionAttribute = "Revision";
        private static readonly string kRevisionDateAttribute = "RevisionDate";
        private static readonly string kRoleAttribute = "Role";
        private static readonly string kSectionSizeAttribute = "SectionSize";
        private static readonly string kSectionTypeAttribute = "SectionType";
        private static readonly string kStandardAttribute = "Standard";
        private static readonly string kUserAttributeOneAttribute = "UserAttribute1";
        private static readonly string kUserAttributeTwoAttribute = "UserAttribute2";
        private static readonly string kUserAttributeThreeAttribute = "UserAttribute3";
        private static readonly string kUserAttributeFourAttribute = "UserAttribute4";
        private static readonly string kUserAttributeFiveAttribute = "UserAttribute5";
        private static readonly string kUserAttributeSixAttribute = "UserAttribute6";
        private static readonly string kUserAttributeSevenAttribute = "UserAttribute7";
        private static readonly string kUserAttributeEightAttribute = "UserAttribute8";
        private static readonly string kUserAttributeNineAttribute = "UserAttribute9";
        private static readonly string kUserAttributeTenAttribute = "UserAttribute10";
        private static readonly string kWeightAttribute = "Weight";
        private static readonly string kGrossWeightAttribute = "Gross_Weight";
        private static readonly string kWidthAttribute = "Width";
        private static readonly string kApprovalStatusAttribute = "Approval_Status";
        private static readonly string kApprovalStatusCodeAttribute = "Approval_Status_Code";
        private static readonly string kApprovalCommentAttribute = "Approval_Comment";
        private static readonly string kHeatNumberAttribute = "Heat_Number";
        private static readonly string kLoadNumberAttribute = "Load_Number";
        private static readonly string kCarrierAttribute = "Carrier";
        private static readonly string kFabricationStationAttribute = "Fabrication_Station";
        private static readonly string kSupplierAttribute = "Supplier";
        private static readonly string kPONumberAttribute = "Purchase_Order_Number";
        private static readonly string kRequisitionNumberAttribute = "Requisition_Number";
        private static readonly string kShippedDateAttribute = "Shipped_Date";
        private static readonly string kDeliveryDateAttribute = "Delivery_Date";
        private static readonly string kGalvanizingConstructionClassAttribute = "Galvanizing_Construction_Class";
        private static readonly string kGalvanizingDetailClassAttribute = "Galvanizing_Detail_Class";
        private static readonly string kGalvanizingConfidenceAttribute = "Galvanizing_Confidence";

        /// <summary>
        /// These tables map model enums to exported text. An enum value without an entry makes the
        /// lookup throw.
        /// </summary>
        private static readonly Dictionary<ConstructionElement.eApprovalStatus, string> ApprovalStatusStrings =
            new Dictionary<ConstructionElement.eApprovalStatus, string>
        {
            {ConstructionElement.eApprovalStatus.kNotSet , "Not Set"},
            {ConstructionElement.eApprovalStatus.kRevised , "Revised"},
            {ConstructionElement.eApprovalStatus.kComment , "Comment"},
            {ConstructionElement.eApprovalStatus.kApproved , "Approved"},
            {ConstructionElement.eApprovalStatus.kRejected , "Rejected"}
        };

        private static readonly Dictionary<MainAlias.eGalvanizingConfidence, string> GalvanizingConfidenceStrings =
            new Dictionary<MainAlias.eGalvanizingConfidence, string>
        {
            {MainAlias.eGalvanizingConfidence.kGalvanizingConfidence1 , "1"},
            {MainAlias.eGalvanizingConfidence.kGalvanizingConfidence2 , "2"},
            {MainAlias.eGalvanizingConfidence.kGalvanizingConfidence3 , "3"},
            {MainAlias.eGalvanizingConfidence.kGalvanizingConfidence0 , "None"}
        };

        private static readonly Dictionary<MainAlias.eGalvanizingConstructionClass, string> GalvanizingConstructionClassStrings =
            new Dictionary<MainAlias.eGalvanizingConstructionClass, string>
        {
            {MainAlias.eGalvanizingConstructionClass.kGalvanizingConstructionClass1 , "la"},
            {MainAlias.eGalvanizingConstructionClass.kGalvanizingConstructionClass2 , "lb"},
            {MainAlias.eGalvanizingConstructionClass.kGalvanizingConstructionClass3 , "lc"},
            {MainAlias.eGalvanizingConstructionClass.kGalvanizingConstructionClass4 , "ll"},
            {MainAlias.eGalvanizingConstructionClass.kGalvanizingConstructionClass5 , "lll"},
            {MainAlias.eGalvanizingConstructionClass.kGalvanizingConstructionClass0 , "None"}
        };

        private static readonly Dictionary<MainAlias.eGalvanizingDetailClass, string> GalvanizingDetailClassStrings =
            new Dictionary<MainAlias.eGalvanizingDetailClass, string>
        {
            {MainAlias.eGalvanizingDetailClass.kGalvanizingDetailClass1 , "A"},
            {MainAlias.eGalvanizingDetailClass.kGalvanizingDetailClass2 , "B"},
            {MainAlias.eGalvanizingDetailClass.kGalvanizingDetailClass3 , "C"},
            {MainAlias.eGalvanizingDetailClass.kGalvanizingDetailClass0 , "None"}
        };

        /// <summary>
        /// Determines whether BIMReview should refer to Assemblies and MarkItems by their un-indexed part position number or their indexed main-member position number.
        /// For example, if the part position number is 1, the main member position number for this part will be 1.1 (or just 1 for the main member). If a weld position
        /// number 5 gets attached to the main beam, the part's main member part pos number will then be 1.2. BIMReview used to always set the main-member part pos number
        /// for the assembly and mark item XML attributes. For some users, the part pos number is more relevant. This will add new part pos number attributes that eliminate
        /// the need for dealing with the re-indexing
        /// </summary>
        public static bool UseAssemblyNameForMainPart = false;

        #endregion

        #region Methods

        /// <summary>
        /// Takes an ASAssembly object and opulates its XML with all of the property information
        /// </summary>
        /// <param name="asAssembly">
        /// The ASAssembly which has assigned properties derived from a plugin object
        /// </param>
        /// <param name="asEntity">
        /// The ASEntity from which these attributes will be copied.
        /// </param>
        internal static void ApplyToBIMReviewAssembly(ASAssembly asAssembly, ASEntity asEntity)
        {
            var assembly = asAssembly.Assembly;
            createAttribute(assembly, kIdentifierAttribute, asEntity.ID);
            createAttribute(assembly, kAdvanceSteelIdentifierAttribute, asEntity.ASid.ToString(CultureInfo.InvariantCulture));
            // Role is "Bolt" only when the BoltPattern handler set it. Bolts write the
            // location-qualified value to Assembly, Mark and MarkItem alike. All three are omitted
            // when MissingAssembly is null.
            if (asEntity.Role == "Bolt")
            {
                createAttribute(assembly, kAssembleyAttribute, asEntity.MissingAssembly == null ? string.Empty : asEntity.MissingAssemblyWithAssemblyLocation);
                createAttribute(assembly, kMarkAttribute, asEntity.MissingAssembly == null ? string.Empty : asEntity.MissingAssemblyWithAssemblyLocation);
                createAttribute(assembly, kMarkItemAttribute, asEntity.MissingAssembly == null ? string.Empty : asEntity.MissingAssemblyWithAssemblyLocation);
            }
            else
            {
                createAttribute(assembly, kAssembleyAttribute, asEntity.Assembly == null ? string.Empty : asEntity.Assembly);
                createAttribute(assembly, kMarkAttribute, asEntity.Mark == null ? string.Empty : asEntity.Mark);
                createAttribute(assembly, kMarkItemAttribute, asEntity.MarkItem == null ? string.Empty : asEntity.MarkItem);
            }

            createAttribute(assembly, kPhaseAttribute, asEntity.Phase == null ? string.Empty : asEntity.Phase);
            createAttribute(assembly, kLotAttribute, asEntity.Lot == null ? string.Empty : asEntity.Lot);
            createAttribute(assembly, kDrawingAttribute, asEntity.Drawing == null ? string.Empty : asEntity.Drawing);
            createAttribute(assembly, kDrawnByAttribute, asEntity.DrawnBy == null ? string.Empty : asEntity.DrawnBy);
            createAttribute(assembly, kRevisionAttribute, asEntity.Revision == null ? string.Empty : asEntity.Revision);
            createAttribute(assembly, kRevisionDateAttribute, asEntity.RevisionDate == null ? string.Empty : asEntity.RevisionDate);
            // Lengths are written in millimetres with the invariant culture, so the decimal
            // separator is always '.'.
            createAttribute(assembly, kLengthAttribute, asEntity.Length.Millimeters.ToString(CultureInfo.InvariantCulture));
            createAttribute(assembly, kSectionSizeAttribute, asEntity.SectionSize == null ? string.Empty : asEntity.SectionSize);
            createAttribute(assembly, kSectionTypeAttribute, asEntity.SectionType == null ? string.Empty : asEntity.SectionType);
            createAttribute(assembly, kProfileAttribute, asEntity.Profile == null ? string.Empty : asEntity.Profile);
            createAttribute(assembly, kGradeAttribute, asEntity.Grade == null ? string.Empty : asEntity.Grade);
            createAttribute(assembly, kPaintFinishAttribute, asEntity.PaintFinish == null ? string.Empty : asEntity.PaintFinish);
            createAttribute(assembly, kNotesAttribute, asEntity.Notes == null ? string.Empty : asEntity.Notes);
            createAttribute(assembly, kPrelimMarkAttribute, asEntity.PrelimMark == null ? string.Empty : asEntity.PrelimMark);
            createAttribute(assembly, kLayerAttribute, asEntity.Layer == null ? string.Empty : asEntity.Layer);
            createAttribute(assembly, kRoleAttribute, asEntity.Role == null ? string.Empty : asEntity.Role);
            // Assembly nodes always carry lowercase "true", whatever the entity's own IsMainPart
            // is.
            createAttribute(assembly, kIsMainMemberAttribute, "true");
            createAttribute(assembly, kUserAttributeOneAttribute, asEntity.UserAttributeOne == null ? string.Empty : asEntity.UserAttributeOne);
            createAttribute(assembly, kUserAttributeTwoAttribute, asEntity.UserAttributeTwo == null ? string.Empty : asEntity.UserAttributeTwo);
            createAttribute(assembly, kUserAttributeThreeAttribute, asEntity.UserAttributeThree == null ? string.Empty : asEntity.UserAttributeThree);
            createAttribute(assembly, kUserAttributeFourAttribute, asEntity.UserAttributeFour == null ? string.Empty : asEntity.UserAttributeFour);
            createAttribute(assembly, kUserAttributeFiveAttribute, asEntity.UserAttributeFive == null ? string.Empty : asEntity.UserAttributeFive);
            createAttribute(assembly, kUserAttributeSixAttribute, asEntity.UserAttributeSix == null ? string.Empty : asEntity.UserAttributeSix);
            createAttribute(assembly, kUserAttributeSevenAttribute, asEntity.UserAttributeSeven == null ? string.Empty : asEntity.UserAttributeSeven);
            createAttribute(assembly, kUserAttributeEightAttribute, asEntity.UserAttributeEight == null ? string.Empty : asEntity.UserAttributeEight);
            createAttribute(assembly, kUserAttributeNineAttribute, asEntity.UserAttributeNine == null ? string.Empty : asEntity.UserAttributeNine);
            createAttribute(assembly, kUserAttributeTenAttribute, asEntity.UserAttributeTen == null ? string.Empty : asEntity.UserAttributeTen);
            createAttribute(assembly, kApprovalStatusAttribute, asEntity.ApprovalStatus == null ? string.Empty : asEntity.ApprovalStatus);
            createAttribute(assembly, kApprovalStatusCodeAttribute, asEntity.ApprovalStatusCode == null ? string.Empty : asEntity.ApprovalStatusCode);
            createAttribute(assembly, kApprovalCommentAttribute, asEntity.ApprovalComment == null ? string.Empty : asEntity.ApprovalComment);
            createAttribute(assembly, kHeatNumberAttribute, asEntity.HeatNumber == null ? string.Empty : asEntity.HeatNumber);
            createAttribute(assembly, kLoadNumberAttribute, asEntity.LoadNumber == null ? string.Empty : asEntity.LoadNumber);
            createAttribute(assembly, kCarrierAttribute, asEntity.Carrier == null ? string.Empty : asEntity.Carrier);
            createAttribute(assembly, kFabricationStationAttribute, asEntity.FabricationStation == null ? string.Empty : asEntity.FabricationStation);
            createAttribute(assembly, kSupplierAttribute, asEntity.Supplier == null ? string.Empty : asEntity.Supplier);
            createAttribute(assembly, kPONumberAttribute, asEntity.PONumber == null ? string.Empty : asEntity.PONumber);
            createAttribute(assembly, kRequisitionNumberAttribute, asEntity.RequisitionNumber == null ? string.Empty : asEntity.RequisitionNumber);
            createAttribute(assembly, kShippedDateAttribute, asEntity.ShippedDate.ToString("yyyy-MM-ddTHH:mm:ss")); 
            createAttribute(assembly, kDeliveryDateAttribute, asEntity.DeliveryDate.ToString("yyyy-MM-ddTHH:mm:ss"));
            createAttribute(assembly, kGalvanizingConstructionClassAttribute, asEntity.GalvanizingConstructionClass == null ? 
                string.Empty : asEntity.GalvanizingConstructionClass);
            createAttribute(assembly, kGalvanizingDetailClassAttribute, asEntity.GalvanizingDetailClass == null ? 
                string.Empty : asEntity.GalvanizingDetailClass);
            createAttribute(assembly, kGalvanizingConfidenceAttribute, asEntity.GalvanizingConfidence == null ? 
                string.Empty : asEntity.GalvanizingConfidence);
        }

        /// <summary>
        /// Takes an XML node and opulates its XML with all of the property information
        /// </summary>
        /// <param name="entity">
        /// The ASAssembly which has assigned properties derived from a plugin object
        /// </param>
        /// <param name="asEntity">
        /// The ASEntity from which these attributes will be copied.
        /// </param>
        internal static void ApplyToBIMReviewEntity(XmlNode entity, ASEntity asEntity)
        {
            createAttribute(entity, kIdentifierAttribute, asEntity.ID);
            createAttribute(entity, kAdvanceSteelIdentifierAttribute, asEntity.ASid.ToString(CultureInfo.InvariantCulture));
            createAttribute(entity, kStandardAttribute, asEntity.Standard == null ? string.Empty : asEntity.Standard);

            // Same bolt rule as on assembly nodes: bolts write the location-qualified value in
            // place of their own Assembly, Mark and MarkItem.
            if (asEntity.Role == "Bolt")
            {
              createAttribute(entity, kAssembleyAttribute, asEntity.MissingAssembly == null ? string.Empty : asEntity.MissingAssemblyWithAssemblyLocation);
              createAttribute(entity, kMarkAttribute, asEntity.MissingAssembly == null ? string.Empty : asEntity.MissingAssemblyWithAssemblyLocation);
              createAttribute(entity, kMarkItemAttribute, asEntity.MissingAssembly == null ? string.Empty : asEntity.MissingAssemblyWithAssemblyLocation);
          }
            else {
              createAttribute(entity, kAssembleyAttribute, asEntity.Assembly == null ? string.Empty : asEntity.Assembly);
              createAttribute(entity, kMarkAttribute, asEntity.Mark == null ? string.Empty : asEntity.Mark);
              createAttribute(entity, kMarkItemAttribute, asEntity.MarkItem == null ? string.Empty : asEntity.MarkItem);
         }

            createAttribute(entity, kPhaseAttribute, asEntity.Phase == null ? string.Empty : asEntity.Phase);
            createAttribute(entity, kLotAttribute, asEntity.Lot == null ? string.Empty : asEntity.Lot);
            createAttribute(entity, kDrawingAttribute, asEntity.Drawing == null ? string.Empty : asEntity.Drawing);
            createAttribute(entity, kDrawnByAttribute, asEntity.DrawnBy == null ? string.Empty : asEntity.DrawnBy);
            createAttribute(entity, kRevisionAttribute, asEntity.Revision == null ? string.Empty : asEntity.Revision);
            createAttribute(entity, kRevisionDateAttribute, asEntity.RevisionDate == null ? string.Empty : asEntity.RevisionDate);
            // bool.ToString gives "True" or "False" with a capital letter. This differs from the
            // lowercase "true" written on assembly nodes.
            createAttribute(entity, kIsMainMemberAttribute, asEntity.IsMainPart.ToString());
            createAttribute(entity, kQuantityAttribute, asEntity.Quantity.ToString(CultureInfo.InvariantCulture));

            // BOM report values override what was read from the model, and they change asEntity
            // itself. This block must stay before Length, Width, Depth and SectionSize are written
            // below, or the overrides would not reach the XML.
            if (ExportUtility.IsBOMReportAvailable)
            {
                // The part is looked up by handle, since ID was set from cadObject.Handle. Main
                // parts not found by handle get a second lookup by Assembly and MarkItem.
                var part = ExportUtility.GetPartInformation(asEntity.ID);
                if (part == null && asEntity.IsMainPart)
                {
                    part = ExportUtility.GetMainPartInformation(asEntity.Assembly, asEntity.MarkItem);
                }
                // For plates the BOM width, length and thickness become Width, Length and Depth.
                if (part != null && part.Attribute("class").Value == "Plate")
                {
                    asEntity.Width = Length.Parse(part.Element("width").Value ?? throw new ArgumentNullException("Width cannot be null"));
                    asEntity.Length = Length.Parse(part.Element("length").Value ?? throw new ArgumentNullException("length cannot be null"));
                    asEntity.Depth = Length.Parse(part.Element("thickness").Value ?? throw new ArgumentNullException("thickness cannot be null"));
                }
                // For PolyBeams only the length is taken from the BOM.
                if (part != null && part.Attribute("class").Value == "PolyBeam")
                {
                    asEntity.Length = Length.Parse(part.Element("length").Value ?? throw new ArgumentNullException("length cannot be null"));
                }
                if (part != null && part.Attribute("class").Value == "Beam")
                {
                    // Beams take the BOM section name when the element carries one and otherwise
                    // keep the model's SectionSize.
                    asEntity.SectionSize = part.Element("section")?.Attribute("name").Value ?? asEntity.SectionSize;
                }
            }
            // This is written after the BOM overrides above, so it reflects them.
            createAttribute(entity, kLengthAttribute, asEntity.Length.Millimeters.ToString(CultureInfo.InvariantCulture));
            createAttribute(entity, kWidthAttribute, asEntity.Width.Millimeters.ToString(CultureInfo.InvariantCulture));
            createAttribute(entity, kWeightAttribute, asEntity.Weight.Kilograms.ToString(CultureInfo.InvariantCulture));
            createAttribute(entity, kGrossWeightAttribute, asEntity.GrossWeight.Kilograms.ToString(CultureInfo.InvariantCulture));
            createAttribute(entity, kDepthAttribute, asEntity.Depth.Millimeters.ToString(CultureInfo.InvariantCulture));
            createAttribute(entity, kAreaAttribute, asEntity.Area.MetersSquared.ToString(CultureInfo.InvariantCulture));
            createAttribute(entity, kDiameterAttribute, asEntity.Diameter.Millimeters.ToString(CultureInfo.InvariantCulture));
            createAttribute(entity, kSectionSizeAttribute, asEntity.SectionSize == null ? string.Empty : asEntity.SectionSize);
            createAttribute(entity, kSectionTypeAttribute, asEntity.SectionType == null ? string.Empty : asEntity.SectionType);
            createAttribute(entity, kProfileAttribute, asEntity.Profile == null ? string.Empty : asEntity.Profile);
            createAttribute(entity, kGradeAttribute, asEntity.Grade == null ? string.Empty : asEntity.Grade);
            createAttribute(entity, kPaintFinishAttribute, asEntity.PaintFinish == null ? string.Empty : asEntity.PaintFinish);
            createAttribute(entity, kNotesAttribute, asEntity.Notes == null ? string.Empty : asEntity.Notes);
            createAttribute(entity, kPrelimMarkAttribute, asEntity.PrelimMark == null ? string.Empty : asEntity.PrelimMark);
            createAttribute(entity, kLayerAttribute, asEntity.Layer == null ? string.Empty : asEntity.Layer);
            createAttribute(entity, kRoleAttribute, asEntity.Role == null ? string.Empty : asEntity.Role);
            createAttribute(entity, kBoltCountAttribute, asEntity.BoltCount.ToString(CultureInfo.InvariantCulture));
            createAttribute(entity, kNumberInXAttribute, asEntity.NumberInX.ToString(CultureInfo.InvariantCulture));
            createAttribute(entity, kNumberInYAttribute, asEntity.NumberInY.ToString(CultureInfo.InvariantCulture));
            // A null or empty MeasurementType omits the attribute.
            createAttribute(entity, kMeasurementTypeAttribute, asEntity.MeasurementType);
            createAttribute(entity, kMeasurementPrecisionAttribute, asEntity.MeasurementPrecision.ToString(CultureInfo.InvariantCulture));
            createAttribute(entity, kUserAttributeOneAttribute, asEntity.UserAttributeOne == null ? string.Empty : asEntity.UserAttributeOne);
            createAttribute(entity, kUserAttributeTwoAttribute, asEntity.UserAttributeTwo == null ? string.Empty : asEntity.UserAttributeTwo);
            createAttribute(entity, kUserAttributeThreeAttribute, asEntity.UserAttributeThree == null ? string.Empty : asEntity.UserAttributeThree);
            createAttribute(entity, kUserAttributeFourAttribute, asEntity.UserAttributeFour == null ? string.Empty : asEntity.UserAttributeFour);
            createAttribute(entity, kUserAttributeFiveAttribute, asEntity.UserAttributeFive == null ? string.Empty : asEntity.UserAttributeFive);
            createAttribute(entity, kUserAttributeSixAttribute, asEntity.UserAttributeSix == null ? string.Empty : asEntity.UserAttributeSix);
            createAttribute(entity, kUserAttributeSevenAttribute, asEntity.UserAttributeSeven == null ? string.Empty : asEntity.UserAttributeSeven);
            createAttribute(entity, kUserAttributeEightAttribute, asEntity.UserAttributeEight == null ? string.Empty : asEntity.UserAttributeEight);
            createAttribute(entity, kUserAttributeNineAttribute, asEntity.UserAttributeNine == null ? string.Empty : asEntity.UserAttributeNine);
            createAttribute(entity, kUserAttributeTenAttribute, asEntity.UserAttributeTen == null ? string.Empty : asEntity.UserAttributeTen);
            createAttribute(entity, kApprovalStatusAttribute, asEntity.ApprovalStatus == null ? string.Empty : asEntity.ApprovalStatus);
            createAttribute(entity, kApprovalStatusCodeAttribute, asEntity.ApprovalStatusCode == null ? string.Empty : asEntity.ApprovalStatusCode);
            createAttribute(entity, kApprovalCommentAttribute, asEntity.ApprovalComment == null ? string.Empty : asEntity.ApprovalComment);
            createAttribute(entity, kHeatNumberAttribute, asEntity.HeatNumber == null ? string.Empty : asEntity.HeatNumber);
            createAttribute(entity, kLoadNumberAttribute, asEntity.LoadNumber == null ? string.Empty : asEntity.LoadNumber);
            createAttribute(entity, kCarrierAttribute, asEntity.Carrier == null ? string.Empty : asEntity.Carrier);
            createAttribute(entity, kFabricationStationAttribute, asEntity.FabricationStation == null ? string.Empty : asEntity.FabricationStation);
            createAttribute(entity, kSupplierAttribute, asEntity.Supplier == null ? string.Empty : asEntity.Supplier);
            createAttribute(entity, kPONumberAttribute, asEntity.PONumber == null ? string.Empty : asEntity.PONumber);
            createAttribute(entity, kRequisitionNumberAttribute, asEntity.RequisitionNumber == null ? string.Empty : asEntity.RequisitionNumber);
            createAttribute(entity, kShippedDateAttribute, asEntity.ShippedDate.ToString("yyyy-MM-ddTHH:mm:ss"));
            createAttribute(entity, kDeliveryDateAttribute, asEntity.DeliveryDate.ToString("yyyy-MM-ddTHH:mm:ss"));
            createAttribute(entity, kGalvanizingConstructionClassAttribute, asEntity.GalvanizingConstructionClass == null ?
                string.Empty : asEntity.GalvanizingConstructionClass);
            createAttribute(entity, kGalvanizingDetailClassAttribute, asEntity.GalvanizingDetailClass == null ?
                string.Empty : asEntity.GalvanizingDetailClass);
            createAttribute(entity, kGalvanizingConfidenceAttribute, asEntity.GalvanizingConfidence == null ?
                string.Empty : asEntity.GalvanizingConfidence);
        }

        /// <summary>
        /// Takes a node and an attribute name and value and adds the attribute to the given node
        /// </summary>
        /// <param name="xNode">
        /// The parent node to the attribute
        /// </param>
        /// <param name="attributeName">
        /// The name of the attribute
        /// </param>
        /// <param name="attributeValue">
        /// The value of the attribute
        /// </param>
        private static void createAttribute(XmlNode xNode, string attributeName, string attributeValue)
        {
            // A null or empty value writes no attribute at all, so "== null ? string.Empty" at the
            // call sites means "omit". XmlAttributeCollection.Append replaces an existing
            // attribute of the same name, so calling this twice with one name keeps the last
            // value.
            if (!string.IsNullOrEmpty(attributeValue))
            {
                // xNode must belong to a document. OwnerDocument is null for an XmlDocument
                // itself, and creating the attribute would then fail.
                var xmlAttribute = xNode.OwnerDocument.CreateAttribute(attributeName);
                xmlAttribute.Value = attributeValue;
                xNode.Attributes.Append(xmlAttribute);
            }
        }

        /// <summary>
        /// This sets the attributes of an ASObject via the CADAccess library
        /// </summary>
        /// <param name="filerColorObject">
        /// The FilerColorObject to serve as the parent to the ASEntity which will store the ASObject info
        /// </param>
        /// <param name="cadObject">
        /// The CADObject from which the information will be retrieved
        /// </param>
        /// <param name="measurementType">
        /// The measurementype will either be Shrinkage, True, or True + Welding info for connectors
        /// </param>
        /// <param name="measurementPrecision">
        /// The precision will state the amount of decimal values to be included in the BIMReview
        /// </param>
        internal static void SetEntityAttributes(FilerColorObject filerColorObject, FilerObject cadObject, string measurementType, long measurementPrecision)
        {
            // Each call builds a new entity and replaces any ASEntity already on filerColorObject.
            var asEntity = new ASEntity();
            // ASId is cast to int before it is stored.
            asEntity.ASid = (int)cadObject.ASId;
            asEntity.Layer = cadObject.Layer;
            // The handle becomes ID, which is also the key for the BOM part lookup when the XML is
            // written.
            asEntity.ID = cadObject.Handle;
            asEntity.MeasurementPrecision = measurementPrecision;
            asEntity.MeasurementType = measurementType;
            // Objects that are not construction elements keep only ASid, Layer, ID and the
            // measurement settings.
            if (cadObject.IsKindOf(FilerObject.eObjectType.kConstructionElement))
            {
                ApplyAttributes(asEntity, (ConstructionElement)cadObject);
            }
            filerColorObject.ASEntity = asEntity;
        }

        /// <summary>
        /// Sets the Attributes of a ConstructionElement
        /// </summary>
        /// <param name="asEntity">
        /// The entity to which the attributes will be set.
        /// </param>
        /// <param name="constructionElement">
        /// The ConstructionElement from which the attributes will be retrieved.
        /// </param>
        private static void ApplyAttributes(ASEntity asEntity, ConstructionElement constructionElement)
        {
            // RoleDescription is the default role. The BoltPattern handler replaces it with
            // "Bolt", which is the value the XML writers test for.
            asEntity.Role = constructionElement.RoleDescription;
            if (constructionElement.IsKindOf(FilerObject.eObjectType.kActiveConstructionElement))
            {
                ApplyAttributes(asEntity, constructionElement as ActiveConstructionElement);
            }
        }

        /// <summary>
        /// Sets the Attributes of an ActiveConstructionElement
        /// </summary>
        /// <param name="asEntity">
        /// The entity to which the attributes will be set.
        /// </param>
        /// <param name="activeConstructionElement">
        /// The ActiveConstructionElement from which the attributes will be retrieved.
        /// </param>
        private static void ApplyAttributes(ASEntity asEntity, ActiveConstructionElement activeConstructionElement)
        {
            if (activeConstructionElement.IsKindOf(FilerObject.eObjectType.kAtomicElement))
            {
                ApplyAttributes(asEntity, activeConstructionElement as AtomicElement);
            }
        }

        /// <summary>
        /// Sets the Attributes of an AtomicElement
        /// </summary>
        /// <param name="asEntity">
        /// The entity to which the attributes will be set.
        /// </param>
        /// <param name="atomicElement">
        /// The AtomicElement from which the attributes will be retrieved.
        /// </param>
        private static void ApplyAttributes(ASEntity asEntity, AtomicElement atomicElement)
        {
            // Assembly and Mark both hold the main part position number.
            asEntity.Assembly = atomicElement.GetMainPartPositionNumber();
            asEntity.Mark = atomicElement.GetMainPartPositionNumber();

            // With the flag on, a main part uses the main part position number as MarkItem and
            // other parts use their single part position number. With it off, every part uses the
            // single part position number.
            if (UseAssemblyNameForMainPart)
            {
                asEntity.MarkItem = atomicElement.IsMainPart ? atomicElement.GetMainPartPositionNumber() : atomicElement.GetSinglePartPositionNumber();
            }
            else
            {
                asEntity.MarkItem = atomicElement.GetSinglePartPositionNumber();
            }

            // Lot and Phase are both taken from the element's Assembly property.
            asEntity.Lot = asEntity.Phase = atomicElement.Assembly;
            asEntity.IsMainPart = atomicElement.IsMainPart;
            asEntity.Quantity = atomicElement.ExplicitQuantity;
            asEntity.PaintFinish = atomicElement.Coating;
            // Grade falls back to Material when MaterialDescription is null or empty.
            asEntity.Grade = string.IsNullOrEmpty(atomicElement.MaterialDescription) ? atomicElement.Material : atomicElement.MaterialDescription;
            asEntity.Name = atomicElement.GetName(out int siti);
            asEntity.Notes = atomicElement.Note;
            // Prefix and number are joined without a separator, so prefix "B" and number 12 give
            // "B12". If both are empty the result is empty and the attribute is omitted.
            asEntity.PrelimMark = $"{atomicElement.PreliminaryPartPrefix}{atomicElement.PreliminaryPartNumber}";
            // User attribute indexes 0 to 9 map to UserAttributeOne through UserAttributeTen.
            asEntity.UserAttributeOne = atomicElement.GetUserAttribute(0);
            asEntity.UserAttributeTwo = atomicElement.GetUserAttribute(1);
            asEntity.UserAttributeThree = atomicElement.GetUserAttribute(2);
            asEntity.UserAttributeFour = atomicElement.GetUserAttribute(3);
            asEntity.UserAttributeFive = atomicElement.GetUserAttribute(4);
            asEntity.UserAttributeSix = atomicElement.GetUserAttribute(5);
            asEntity.UserAttributeSeven = atomicElement.GetUserAttribute(6);
            asEntity.UserAttributeEight = atomicElement.GetUserAttribute(7);
            asEntity.UserAttributeNine = atomicElement.GetUserAttribute(8);
            asEntity.UserAttributeTen = atomicElement.GetUserAttribute(9);

            // This is an else-if chain, so an object matching several kinds only reaches the
            // earliest matching branch. Reordering the branches changes which handler runs.
            if (atomicElement.IsKindOf(FilerObject.eObjectType.kMainAlias))
            {
                ApplyAttributes(asEntity, atomicElement as MainAlias);
            }
            else if (atomicElement.IsKindOf(FilerObject.eObjectType.kSpecialPart))
            {
                ApplyAttributes(asEntity, atomicElement as SpecialPart);
            }
            else if (atomicElement.IsKindOf(FilerObject.eObjectType.kBoltPattern))
            {
                ApplyAttributes(asEntity, atomicElement as BoltPattern);
            }
            else if (atomicElement.IsKindOf(FilerObject.eObjectType.kAnchorPattern))
            {
                ApplyAttributes(asEntity, atomicElement as AnchorPattern);
            }
            else if (atomicElement.IsKindOf(FilerObject.eObjectType.kWeldPattern))
            {
                ApplyAttributes(asEntity, atomicElement as WeldPattern);
            }
            else if (atomicElement.IsKindOf(FilerObject.eObjectType.kConnector))
            {
                ApplyAttributes(asEntity, atomicElement as Connector);
            }
        }

        /// <summary>
        /// Sets the Attributes of a MainAlias
        /// </summary>
        /// <param name="asEntity">
        /// The entity to which the attributes will be set.
        /// </param>
        /// <param name="mainAlias">
        /// The MainAlias from which the attributes will be retrieved.
        /// </param>
        private static void ApplyAttributes(ASEntity asEntity, MainAlias mainAlias)
        {
            asEntity.ApprovalComment = mainAlias.ApprovalComment;
            // The dictionary indexer throws KeyNotFoundException for any enum value missing from
            // ApprovalStatusStrings. The galvanizing lookups below follow the same rule.
            asEntity.ApprovalStatus = ApprovalStatusStrings[mainAlias.ApprovalStatus];
            asEntity.ApprovalStatusCode = mainAlias.ApprovalStatusCode;
            asEntity.Carrier = mainAlias.Carrier;
            // Dates are parsed only when the text is non-blank. Otherwise the entity keeps its
            // existing DeliveryDate, which is still formatted and written later. DateTime.Parse
            // uses the current culture and throws FormatException on text it cannot read.
            if (!string.IsNullOrWhiteSpace(mainAlias.DeliveryDate))
            {
                asEntity.DeliveryDate = DateTime.Parse(mainAlias.DeliveryDate);
            }
            asEntity.FabricationStation = mainAlias.FabricationStation;
            asEntity.GalvanizingConfidence = GalvanizingConfidenceStrings[mainAlias.GalvanizingConfidence];
            asEntity.GalvanizingConstructionClass = GalvanizingConstructionClassStrings[mainAlias.GalvanizingConstructionClass];
            asEntity.GalvanizingDetailClass = GalvanizingDetailClassStrings[mainAlias.GalvanizingDetailClass];
            // This weight is provisional. The plate and beam handlers called below overwrite
            // Weight, and they set GrossWeight too.
            asEntity.Weight = (Mass)mainAlias.GetStandardWeight();
            asEntity.HeatNumber = mainAlias.HeatNumber;
            asEntity.LoadNumber = mainAlias.LoadNumber;
            if (!string.IsNullOrWhiteSpace(mainAlias.ShippedDate))
            {
                asEntity.ShippedDate = DateTime.Parse(mainAlias.ShippedDate);
            }
            asEntity.PONumber = mainAlias.PONumber;
            asEntity.RequisitionNumber = mainAlias.RequisitionNumber;
            asEntity.Supplier = mainAlias.Supplier;

            if (mainAlias.IsKindOf(FilerObject.eObjectType.kPlateBase))
            {
                ApplyAttributes(asEntity, mainAlias as PlateBase);
                // The document-level plate flag is raised by plates, folded plates and unfolded
                // straight beams.
                ExportUtility.bDocContainsPlates = true;
            }
            if (mainAlias.IsKindOf(FilerObject.eObjectType.kFoldedPlate))
            {
                ApplyAttributes(asEntity, mainAlias as PlateBase);
                ExportUtility.bDocContainsPlates = true;
            }
            else if (mainAlias.IsKindOf(FilerObject.eObjectType.kBeam))
            {
                ApplyAttributes(asEntity, mainAlias as Beam);
            }
        }

        /// <summary>
        /// Sets the Attributes of a Beam
        /// </summary>
        /// <param name="asEntity">
        /// The entity to which the attributes will be set.
        /// </param>
        /// <param name="beam">
        /// The Beam from which the attributes will be retrieved.
        /// </param>
        private static void ApplyAttributes(ASEntity asEntity, Beam beam)
        {
            asEntity.SectionSize = beam.ProfSectionName;
            asEntity.SectionType = beam.ProfSectionType;
            ProfileType profileType = beam.GetProfType();
            // Width comes from the profile's width and Depth from its height.
            asEntity.Width = (Length)profileType.GetGeometricalData(ProfileType.eCommonData.kWidth);
            asEntity.Depth = (Length)profileType.GetGeometricalData(ProfileType.eCommonData.kHeight);
            // GetWeight(2) feeds Weight and GetWeight(1) feeds GrossWeight. Each is divided by 1e3
            // and rounded to three decimals, so 12345.6 becomes 12.346.
            asEntity.Weight = (Mass)Math.Round((beam.GetWeight(2) / 1e3),3);
            asEntity.GrossWeight = (Mass)Math.Round((beam.GetWeight(1) / 1e3), 3);
            asEntity.Length = (Length)beam.GetLength();

            if (beam.IsKindOf(FilerObject.eObjectType.kCompoundBeam))
            {
                ApplyAttributes(asEntity, beam as CompoundBeam);
            }
            else if (beam.IsKindOf(FilerObject.eObjectType.kBentBeamBase))
            {
                ApplyAttributes(asEntity, beam as BentBeamBase);
            }
            else if (beam.IsKindOf(FilerObject.eObjectType.kStraightBeam))
            {
                ApplyAttributes(asEntity, beam as StraightBeam);
            }
            else if (beam.IsKindOf(FilerObject.eObjectType.kBentBeam))
            {
                ApplyAttributes(asEntity, beam as BentBeam);
            }
            else if (beam.IsKindOf(FilerObject.eObjectType.kPolyBeam))
            {
                ApplyAttributes(asEntity, beam as PolyBeam);
            }
            // This is a separate if, not part of the chain above. An unfolded straight beam can
            // therefore also run one of the handlers above.
            if (beam.IsKindOf(FilerObject.eObjectType.kUnfoldedStraightBeam))
            {
                ExportUtility.bDocContainsPlates = true;
                ApplyAttributesAsync(asEntity, beam as UnfoldedStraightBeam);
            }
        }

        /// <summary>
        /// Sets the Attributes of a CompoundBeam
        /// </summary>
        /// <param name="asEntity">
        /// The entity to which the attributes will be set.
        /// </param>
        /// <param name="beam">
        /// The CompoundBeam from which the attributes will be retrieved.
        /// </param>
        private static void ApplyAttributes(ASEntity asEntity, CompoundBeam beam)
        {

        }

        /// <summary>
        /// Sets the Attributes of a BentBeamBase
        /// </summary>
        /// <param name="asEntity">
        /// The entity to which the attributes will be set.
        /// </param>
        /// <param name="beam">
        /// The BentBeamBase from which the attributes will be retrieved.
        /// </param>
        private static void ApplyAttributes(ASEntity asEntity, BentBeamBase beam)
        {
            
        }

        /// <summary>
        /// Sets the Attributes of a StraightBeam
        /// </summary>
        /// <param name="asEntity">
        /// The entity to which the attributes will be set.
        /// </param>
        /// <param name="beam">
        /// The StraightBeam from which the attributes will be retrieved.
        /// </param>
        private static void ApplyAttributes(ASEntity asEntity, StraightBeam beam)
        {
 
        }

        /// <summary>
        /// Sets the Attributes of a PolyBeam
        /// </summary>
        /// <param name="asEntity">
        /// The entity to which the attributes will be set.
        /// </param>
        /// <param name="beam">
        /// The PolyBeam from which the attributes will be retrieved.
        /// </param>
        private static void ApplyAttributes(ASEntity asEntity, PolyBeam beam)
        {
            // The Beam handler set these same fields just before this call. These lines assign
            // them again from the same object.
            ProfileType profileType = beam.GetProfType();
            asEntity.Width = (Length)profileType.GetGeometricalData(ProfileType.eCommonData.kWidth);
            asEntity.Depth = (Length)profileType.GetGeometricalData(ProfileType.eCommonData.kHeight);
            asEntity.Weight = (Mass)Math.Round((beam.GetWeight(2) / 1e3), 3);
            asEntity.GrossWeight = (Mass)Math.Round((beam.GetWeight(1) / 1e3), 3);
            asEntity.Length = (Length)beam.GetLength();
        }

        /// <summary>
        /// Sets the Attributes of a UnfoldedStraightBeam
        /// </summary>
        /// <param name="asEntity">
        /// The entity to which the attributes will be set.
        /// </param>
        /// <param name="beam">
        /// The UnfoldedStraightBeam from which the attributes will be retrieved.
        /// </param>
        private static void ApplyAttributesAsync(ASEntity asEntity, UnfoldedStraightBeam beam)
        {

        }

        /// <summary>
        /// Sets the Attributes of a BentBeam
        /// </summary>
        /// <param name="asEntity">
        /// The entity to which the attributes will be set.
        /// </param>
        /// <param name="beam">
        /// The BentBeam from which the attributes will be retrieved.
        /// </param>
        private static void ApplyAttributes(ASEntity asEntity, BentBeam beam)
        {
            
        }

        /// <summary>
        /// Sets the Attributes of a PlateBase
        /// </summary>
        /// <param name="asEntity">
        /// The entity to which the attributes will be set.
        /// </param>
        /// <param name="plateBase">
        /// The PlateBase from which the attributes will be retrieved.
        /// </param>
        private static void ApplyAttributes(ASEntity asEntity, PlateBase plateBase)
        {
            asEntity.Length = (Length)plateBase.Length;
            asEntity.Width = (Length)plateBase.Width;
            asEntity.Depth = (Length)plateBase.Thickness;
            asEntity.Weight = (Mass)Math.Round((plateBase.GetWeight(2) / 1e3), 3);
            asEntity.GrossWeight = (Mass)Math.Round((plateBase.GetWeight(1) / 1e3), 3);
            asEntity.Area = (Area)plateBase.GetArea();
            if (plateBase.IsKindOf(FilerObject.eObjectType.kPlate))
            {
                ApplyAttributes(asEntity, plateBase as Plate);
            }
        }

        /// <summary>
        /// Sets the Attributes of a Plate
        /// </summary>
        /// <param name="asEntity">
        /// The entity to which the attributes will be set.
        /// </param>
        /// <param name="plate">
        /// The Plate from which the attributes will be retrieved.
        /// </param>
        private static void ApplyAttributes(ASEntity asEntity, Plate plate)
        {
            if (plate.IsKindOf(FilerObject.eObjectType.kGrating))
            {
                // Gratings use their size and class as SectionSize and SectionType.
                Grating grating = plate as Grating;
                asEntity.SectionSize = grating.GratingSize;
                asEntity.SectionType = grating.GratingClass;
            }

            //BIMReview translation
            asEntity.PaintFinish = plate.Coating;
            asEntity.Depth = (Length)plate.Thickness;

            // The physical length and width are read out here and compared below with the Length
            // set from PlateBase.
            plate.GetPhysLengthAndWidth(out double physLength, out double physWidth);
            // The double-to-int cast truncates toward zero, so 250.9 becomes 250 and -3.7 becomes
            // -3.
            Length length = (Length)(double)(int)physLength;
            Length width = (Length)(double)(int)physWidth;
            asEntity.Name = plate.GetName(out int siti);

            // The truncated physical size replaces Length and Width only when siti is not 1 and
            // the lengths differ by more than 1. For example, with Length 300, a physical length
            // of 302.4 truncates to 302 and replaces it, while 300.8 truncates to 300 and is
            // ignored. Width is replaced together with Length even if it already agreed.
            if (Math.Abs((double)length - (double)asEntity.Length) > 1 && siti != 1)
            {
                asEntity.Length = length;
                asEntity.Width = width;
            }

            if (plate.IsKindOf(FilerObject.eObjectType.kFoldedPlate))
            {
                ApplyAttributes(asEntity, plate as FoldedPlate);
            }
            else
                if (!plate.IsKindOf(FilerObject.eObjectType.kGrating)
                    && !plate.IsKindOf(FilerObject.eObjectType.kSewn)
                    && siti == 1)
            {
                // Flat bar dimensions are looked up by the entity's Name, which GetName set just
                // above. This runs only for plates that are neither gratings nor sewn and whose
                // GetName reported siti == 1.
                DataRow drow = ExportUtility.GetFlatBarInformation(asEntity.Name);
                // The table is consulted only when a row exists and Width and Depth are not
                // already within 1 of h and b. A plate that already matches the row is left
                // untouched.
                if (drow != null
                    && !(ValueEquals(asEntity.Width.ToString(), drow["h"].ToString())
                         && ValueEquals(asEntity.Depth.ToString(), drow["b"].ToString())))
                {
                    // The last test that finds a dimension matching neither h nor b wins, and that
                    // dimension becomes Length. For example, with h=100 and b=10, Length=10,
                    // Width=2000 and Depth=100: Length matches b, Width matches neither (swap=2),
                    // and Depth matches h. The result is Length=2000, Width=100, Depth=10.
                    int swap = -1;
                    if (!ValueEquals(asEntity.Length.ToString(), drow["h"].ToString()))
                        if (!ValueEquals(asEntity.Length.ToString(), drow["b"].ToString()))
                            swap = 1;

                    if (!ValueEquals(asEntity.Width.ToString(), drow["h"].ToString()))
                        if (!ValueEquals(asEntity.Width.ToString(), drow["b"].ToString()))
                            swap = 2;

                    if (!ValueEquals(asEntity.Depth.ToString(), drow["h"].ToString()))
                        if (!ValueEquals(asEntity.Depth.ToString(), drow["b"].ToString()))
                            swap = 3;

                    // swap stays -1 when every dimension matches h or b within 1. No case runs
                    // then, and Length keeps its value while Width and Depth are still reset from
                    // the row.
                    switch (swap)
                    {
                        case 1:
                            asEntity.Length = asEntity.Length;
                            break;

                        case 2:
                            asEntity.Length = asEntity.Width;
                            break;

                        case 3:
                            asEntity.Length = asEntity.Depth;
                            break;
                    }
                    // Width and Depth are replaced by the table's h and b. Int16.Parse accepts
                    // only whole numbers from -32768 to 32767 in the current culture. A value such
                    // as "100.5" throws here, and nothing in this method catches it.
                    asEntity.Width = (Length)(double)Int16.Parse(drow["h"].ToString());
                    asEntity.Depth = (Length)(double)Int16.Parse(drow["b"].ToString());
                }
            }
        }


        /// <summary>
        /// Compares two numeric strings with a tolerance of 1, inclusive. For example, 10 against
        /// 10.9 is equal, and 10 against 11.2 is not. Both strings are parsed with the current
        /// culture. A null string, a string double.Parse rejects, or a NaN difference gives false
        /// instead of throwing.
        /// </summary>
        private static bool ValueEquals(string sval, string sreferenceval)
        {
            try
            {
                double val = double.Parse(sval);
                double referenceval = double.Parse(sreferenceval);
                double res = Math.Abs(val - referenceval);

                // Math.Abs is never negative, so the lower bound only matters for NaN, where both
                // comparisons are false.
                if (res >= 0 && res <= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sets the Attributes of a FoldedPlate
        /// </summary>
        /// <param name="asEntity">
        /// The entity to which the attributes will be set.
        /// </param>
        /// <param name="plate">
        /// The FoldedPlate from which the attributes will be retrieved.
        /// </param>
        private static void ApplyAttributes(ASEntity asEntity, FoldedPlate plate)
        {
            //BIMReview translation
            asEntity.Depth = (Length)plate.Thickness;
        }

        /// <summary>
        /// Sets the Attributes of a SpecialPart
        /// </summary>
        /// <param name="asEntity">
        /// The entity to which the attributes will be set.
        /// </param>
        /// <param name="specialPart">
        /// The SpecialPart from which the attributes will be retrieved.
        /// </param>
        private static void ApplyAttributes(ASEntity asEntity, SpecialPart specialPart)
        {
            // SectionSize uses ItemNumber, then Denotation, then BlockName, taking the first that
            // is not null or empty.
            asEntity.SectionSize =
                string.IsNullOrEmpty(specialPart.ItemNumber)
                    ? string.IsNullOrEmpty(specialPart.Denotation) ? specialPart.BlockName : specialPart.Denotation
                    : specialPart.ItemNumber;

            asEntity.Length = (Length)specialPart.Length;
            asEntity.Width = (Length)specialPart.Width;
            asEntity.Depth = (Length)specialPart.Depth;
            asEntity.Area = (Area)specialPart.PaintArea;
            asEntity.Weight = (Mass)specialPart.Weight;
        }

        /// <summary>
        /// Sets the Attributes of a BoltPattern
        /// </summary>
        /// <param name="asEntity">
        /// The entity to which the attributes will be set.
        /// </param>
        /// <param name="boltPattern">
        /// The BoltPattern from which the attributes will be retrieved.
        /// </param>
        private static void ApplyAttributes(ASEntity asEntity, BoltPattern boltPattern)
        {
            // This overrides RoleDescription. Every bolt pattern, whatever its subtype, is written
            // with the Bolt branch for Assembly, Mark and MarkItem.
            asEntity.Role = "Bolt";
            if (boltPattern.IsKindOf(FilerObject.eObjectType.kCountableScrewBoltPattern))
            {
                ApplyAttributes(asEntity, boltPattern as CountableScrewBoltPattern);
            }
            else if (boltPattern.IsKindOf(FilerObject.eObjectType.kFinitRectScrewBoltPattern))
            {
                ApplyAttributes(asEntity, boltPattern as FinitRectScrewBoltPattern);
            }
            else if (boltPattern.IsKindOf(FilerObject.eObjectType.kInfinitMidScrewBoltPattern))
            {
                ApplyAttributes(asEntity, boltPattern as InfinitMidScrewBoltPattern);
            }
            else if (boltPattern.IsKindOf(FilerObject.eObjectType.kInfinitRectScrewBoltPattern))
            {
                ApplyAttributes(asEntity, boltPattern as InfinitRectScrewBoltPattern);
            }
            else if (boltPattern.IsKindOf(FilerObject.eObjectType.kAnchorPattern))
            {
                ApplyAttributes(asEntity, boltPattern as AnchorPattern);
            }
            else if (boltPattern.IsKindOf(FilerObject.eObjectType.kCircleScrewBoltPattern))
            {
                ApplyAttributes(asEntity, boltPattern as CircleScrewBoltPattern);
            }
        }

        /// <summary>
        /// Sets the Attributes of a CircleScrewBoltPattern
        /// </summary>
        /// <param name="asEntity">
        /// The entity to which the attributes will be set.
        /// </param>
        /// <param name="circleScrewBoltPattern">
        /// The CircleScrewBoltPattern from which the attributes will be retrieved.
        /// </param>
        private static void ApplyAttributes(ASEntity asEntity, CircleScrewBoltPattern circleScrewBoltPattern)
        {
            // kAssembly and any value not listed here both map to "SHOP". The other bolt pattern
            // handlers use the same mapping.
            switch (circleScrewBoltPattern.AssemblyLocation)
            {
                case ScrewBoltPattern.eAssemblyLocation.kWrong:
                    asEntity.AssemblyLocation = "WRONG";
                    break;

                case ScrewBoltPattern.eAssemblyLocation.kUnknown:
                    asEntity.AssemblyLocation = "UNKNOWN";
                    break;

                case ScrewBoltPattern.eAssemblyLocation.kSite:
                    asEntity.AssemblyLocation = "SITE";
                    break;

                case ScrewBoltPattern.eAssemblyLocation.kSiteDrill:
                    asEntity.AssemblyLocation = "SITEDRILL";
                    break;

                case ScrewBoltPattern.eAssemblyLocation.kAssembly:
                    asEntity.AssemblyLocation = "SHOP";
                    break;

                default:
                    asEntity.AssemblyLocation = "SHOP";
                    break;
            }
            // Circle patterns take Quantity from NumberOfScrews and leave BoltCount, NumberInX and
            // NumberInY unset.
            asEntity.Quantity = circleScrewBoltPattern.NumberOfScrews;
            asEntity.Length = (Length)circleScrewBoltPattern.ScrewLength;
            asEntity.Diameter = (Length)circleScrewBoltPattern.ScrewDiameter;
            asEntity.Standard = circleScrewBoltPattern.Standard;
            asEntity.Grade = circleScrewBoltPattern.Grade;
        }

        /// <summary>
        /// Sets the Attributes of a CountableScrewBoltPattern
        /// </summary>
        /// <param name="asEntity">
        /// The entity to which the attributes will be set.
        /// </param>
        /// <param name="countableScrewBoltPattern">
        /// The CountableScrewBoltPattern from which the attributes will be retrieved.
        /// </param>
        private static void ApplyAttributes(ASEntity asEntity, CountableScrewBoltPattern countableScrewBoltPattern)
        {
            switch (countableScrewBoltPattern.AssemblyLocation)
            {
                case ScrewBoltPattern.eAssemblyLocation.kWrong:
                    asEntity.AssemblyLocation = "WRONG";
                    break;

                case ScrewBoltPattern.eAssemblyLocation.kUnknown:
                    asEntity.AssemblyLocation = "UNKNOWN";
                    break;

                case ScrewBoltPattern.eAssemblyLocation.kSite:
                    asEntity.AssemblyLocation = "SITE";
                    break;

                case ScrewBoltPattern.eAssemblyLocation.kSiteDrill:
                    asEntity.AssemblyLocation = "SITEDRILL";
                    break;

                case ScrewBoltPattern.eAssemblyLocation.kAssembly:
                    asEntity.AssemblyLocation = "SHOP";
                    break;

                default:
                    asEntity.AssemblyLocation = "SHOP";
                    break;
            }
            // Quantity and BoltCount are both the grid count, so Nx 2 and Ny 3 give 6.
            asEntity.Quantity = countableScrewBoltPattern.Nx * countableScrewBoltPattern.Ny;
            asEntity.NumberInX = countableScrewBoltPattern.Nx;
            asEntity.NumberInY = countableScrewBoltPattern.Ny;
            asEntity.BoltCount = countableScrewBoltPattern.Nx * countableScrewBoltPattern.Ny;
            asEntity.Length = (Length)countableScrewBoltPattern.ScrewLength;
            asEntity.Diameter = (Length)countableScrewBoltPattern.ScrewDiameter;
            asEntity.Standard = countableScrewBoltPattern.Standard;
            asEntity.Grade = countableScrewBoltPattern.Grade;
        }

        /// <summary>
        /// Sets the Attributes of a FinitRectScrewBoltPattern
        /// </summary>
        /// <param name="asEntity">
        /// The entity to which the attributes will be set.
        /// </param>
        /// <param name="finitRectScrewBoltPattern">
        /// The FinitRectScrewBoltPattern from which the attributes will be retrieved.
        /// </param>
        private static void ApplyAttributes(ASEntity asEntity, FinitRectScrewBoltPattern finitRectScrewBoltPattern)
        {
            switch (finitRectScrewBoltPattern.AssemblyLocation)
            {
                case ScrewBoltPattern.eAssemblyLocation.kWrong:
                    asEntity.AssemblyLocation = "WRONG";
                    break;

                case ScrewBoltPattern.eAssemblyLocation.kUnknown:
                    asEntity.AssemblyLocation = "UNKNOWN";
                    break;

                case ScrewBoltPattern.eAssemblyLocation.kSite:
                    asEntity.AssemblyLocation = "SITE";
                    break;

                case ScrewBoltPattern.eAssemblyLocation.kSiteDrill:
                    asEntity.AssemblyLocation = "SITEDRILL";
                    break;

                case ScrewBoltPattern.eAssemblyLocation.kAssembly:
                    asEntity.AssemblyLocation = "SHOP";
                    break;

                default:
                    asEntity.AssemblyLocation = "SHOP";
                    break;
            }
            asEntity.Quantity = finitRectScrewBoltPattern.Nx * finitRectScrewBoltPattern.Ny;
            asEntity.NumberInX = finitRectScrewBoltPattern.Nx;
            asEntity.NumberInY = finitRectScrewBoltPattern.Ny;
            asEntity.BoltCount = finitRectScrewBoltPattern.Nx * finitRectScrewBoltPattern.Ny;
            asEntity.Length = (Length)finitRectScrewBoltPattern.ScrewLength;
            asEntity.Diameter = (Length)finitRectScrewBoltPattern.ScrewDiameter;
            asEntity.Standard = finitRectScrewBoltPattern.Standard;
            asEntity.Grade = finitRectScrewBoltPattern.Grade;
        }

        /// <summary>
        /// Sets the Attributes of an InfinitMidScrewBoltPattern
        /// </summary>
        /// <param name="asEntity">
        /// The entity to which the attributes will be set.
        /// </param>
        /// <param name="infinitMidScrewBoltPattern">
        /// The InfinitMidScrewBoltPattern from which the attributes will be retrieved.
        /// </param>
        private static void ApplyAttributes(ASEntity asEntity, InfinitMidScrewBoltPattern infinitMidScrewBoltPattern)
        {
            switch (infinitMidScrewBoltPattern.AssemblyLocation)
            {
                case ScrewBoltPattern.eAssemblyLocation.kWrong:
                    asEntity.AssemblyLocation = "WRONG";
                    break;

                case ScrewBoltPattern.eAssemblyLocation.kUnknown:
                    asEntity.AssemblyLocation = "UNKNOWN";
                    break;

                case ScrewBoltPattern.eAssemblyLocation.kSite:
                    asEntity.AssemblyLocation = "SITE";
                    break;

                case ScrewBoltPattern.eAssemblyLocation.kSiteDrill:
                    asEntity.AssemblyLocation = "SITEDRILL";
                    break;

                case ScrewBoltPattern.eAssemblyLocation.kAssembly:
                    asEntity.AssemblyLocation = "SHOP";
                    break;

                default:
                    asEntity.AssemblyLocation = "SHOP";
                    break;
            }
            asEntity.Quantity = infinitMidScrewBoltPattern.Nx * infinitMidScrewBoltPattern.Ny;
            asEntity.NumberInX = infinitMidScrewBoltPattern.Nx;
            asEntity.NumberInY = infinitMidScrewBoltPattern.Ny;
            asEntity.BoltCount = infinitMidScrewBoltPattern.Nx * infinitMidScrewBoltPattern.Ny;
            asEntity.Length = (Length)infinitMidScrewBoltPattern.ScrewLength;
            asEntity.Diameter = (Length)infinitMidScrewBoltPattern.ScrewDiameter;
            asEntity.Standard = infinitMidScrewBoltPattern.Standard;
            asEntity.Grade = infinitMidScrewBoltPattern.Grade;
        }

        /// <summary>
        /// Sets the Attributes of an InfinitRectScrewBoltPattern
        /// </summary>
        /// <param name="asEntity">
        /// The entity to which the attributes will be set.
        /// </param>
        /// <param name="infinitRectScrewBoltPattern">
        /// The InfinitRectScrewBoltPattern from which the attributes will be retrieved.
        /// </param>
        private static void ApplyAttributes(ASEntity asEntity, InfinitRectScrewBoltPattern infinitRectScrewBoltPattern)
        {
            switch (infinitRectScrewBoltPattern.AssemblyLocation)
            {
                case ScrewBoltPattern.eAssemblyLocation.kWrong:
                    asEntity.AssemblyLocation = "WRONG";
                    break;

                case ScrewBoltPattern.eAssemblyLocation.kUnknown:
                    asEntity.AssemblyLocation = "UNKNOWN";
                    break;

                case ScrewBoltPattern.eAssemblyLocation.kSite:
                    asEntity.AssemblyLocation = "SITE";
                    break;

                case ScrewBoltPattern.eAssemblyLocation.kSiteDrill:
                    asEntity.AssemblyLocation = "SITEDRILL";
                    break;

                case ScrewBoltPattern.eAssemblyLocation.kAssembly:
                    asEntity.AssemblyLocation = "SHOP";
                    break;

                default:
                    asEntity.AssemblyLocation = "SHOP";
                    break;
            }
            asEntity.Quantity = infinitRectScrewBoltPattern.Nx * infinitRectScrewBoltPattern.Ny;
            asEntity.NumberInX = infinitRectScrewBoltPattern.Nx;
            asEntity.NumberInY = infinitRectScrewBoltPattern.Ny;
            asEntity.BoltCount = infinitRectScrewBoltPattern.Nx * infinitRectScrewBoltPattern.Ny;
            asEntity.Length = (Length)infinitRectScrewBoltPattern.ScrewLength;
            asEntity.Diameter = (Length)infinitRectScrewBoltPattern.ScrewDiameter;
            asEntity.Standard = infinitRectScrewBoltPattern.Standard;
            asEntity.Grade = infinitRectScrewBoltPattern.Grade;
        }

        /// <summary>
        /// Sets the Attributes of an AnchorPattern
        /// </summary>
        /// <param name="asEntity">
        /// The entity to which the attributes will be set.
        /// </param>
        /// <param name="anchorPattern">
        /// The AnchorPattern from which the attributes will be retrieved.
        /// </param>
        private static void ApplyAttributes(ASEntity asEntity, AnchorPattern anchorPattern)
        {
            switch (anchorPattern.AssemblyLocation)
            {
                case ScrewBoltPattern.eAssemblyLocation.kWrong:
                    asEntity.AssemblyLocation = "WRONG";
                    break;

                case ScrewBoltPattern.eAssemblyLocation.kUnknown:
                    asEntity.AssemblyLocation = "UNKNOWN";
                    break;

                case ScrewBoltPattern.eAssemblyLocation.kSite:
                    asEntity.AssemblyLocation = "SITE";
                    break;

                case ScrewBoltPattern.eAssemblyLocation.kSiteDrill:
                    asEntity.AssemblyLocation = "SITEDRILL";
                    break;

                case ScrewBoltPattern.eAssemblyLocation.kAssembly:
                    asEntity.AssemblyLocation = "SHOP";
                    break;

                default:
                    asEntity.AssemblyLocation = "SHOP";
                    break;
            }
            asEntity.Quantity = anchorPattern.Nx * anchorPattern.Ny;
            asEntity.NumberInX = anchorPattern.Nx;
            asEntity.NumberInY = anchorPattern.Ny;
            asEntity.BoltCount = anchorPattern.Nx * anchorPattern.Ny;
            asEntity.Length = (Length)anchorPattern.ScrewLength;
            asEntity.Diameter = (Length)anchorPattern.ScrewDiameter;
            asEntity.Standard = anchorPattern.Standard;
            asEntity.Grade = anchorPattern.Grade;
        }

        /// <summary>
        /// Sets the Attributes of a WeldPattern
        /// </summary>
        /// <param name="asEntity">
        /// The entity to which the attributes will be set.
        /// </param>
        /// <param name="weldPattern">
        /// The WeldPattern from which the attributes will be retrieved.
        /// </param>
        private static void ApplyAttributes(ASEntity asEntity, WeldPattern weldPattern)
        {
        }

        /// <summary>
        /// Sets the Attributes of a Connector
        /// </summary>
        /// <param name="asEntity">
        /// The entity to which the attributes will be set.
        /// </param>
        /// <param name="connector">
        /// The Connector from which the attributes will be retrieved.
        /// </param>
        private static void ApplyAttributes(ASEntity asEntity, Connector connector)
        {
            // Connectors take their grid from Arranger, so Quantity and BoltCount are Nx * Ny of
            // the arranger.
            asEntity.Quantity = connector.Arranger.Nx * connector.Arranger.Ny;
            asEntity.NumberInX = connector.Arranger.Nx;
            asEntity.NumberInY = connector.Arranger.Ny;
            asEntity.BoltCount = connector.Arranger.Nx * connector.Arranger.Ny;
            asEntity.Length = (Length)connector.Length;
            asEntity.Diameter = (Length)connector.Diameter;
            asEntity.Standard = connector.Standard;
            asEntity.Grade = connector.Grade;
            asEntity.Name = asEntity.MissingAssembly;
        }

        #endregion Methods
    }
}
