/*
 * Imports an SDS2 data-transfer XML export into a StruWalkerModel. It first loads the companion
 * IFC file for geometry, then writes the XML's member, submaterial, bolt, weld, drawing and CNC
 * data onto that model as attributes. ReadXMLFile drives each run: it waits for the IFC import,
 * renames and inserts attribute definitions, builds GUID and piecemark lookup maps, and asks the
 * user how to type custom property groups. It then processes members, group members and drawing
 * bills of material, and attaches drawing and CAM files found beside the XML. Every later step
 * reads the maps filled by the earlier ones, so the order matters.
 */
using System;
using System.IO;
using System.Collections.Generic;
using StruCad = TALLENEX.Shared.StruCad;
using ModelObjects = TALLENEX.Shared.ModelObjects;
using TALLENEX.Shared.ModelObjects;
using TALLENEX.Shared.ModelObjects.Utility;
using TALLENEX.Shared.Utility;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using TALLENEX.Applications.StruWalker.Controls.Forms;
using Infragistics.Win.UltraWinDataSource;

namespace TALLENEX.Applications.StruWalker.Controls
{
    /// <summary>
    /// The lookup maps below are filled during a run and nothing here clears them, so a reused
    /// instance starts its next run with the previous run's entries still present.
    /// </summary>
    internal sealed class SDS2Import : BaseImport
    {
        /// <summary>
        /// These strings are attribute definition names on the model. Several also serve as XML
        /// element names that are read directly: Piecemark, Description, Sequence, Zone, Grade,
        /// Length, Width, Thickness, Size, Weight, Finish, Type, Grip, Fireproofed, Painted and
        /// Drawing. Editing one of those values therefore changes both the attribute name and the
        /// element the importer looks for.
        /// </summary>
        private const string PiecemarkAttributeKey = "Piecemark";
        private const string PrelimMarkAttributeKey = "Advanced BOM";
        private const string IfcGUIDAttributeKey = "IFC GUID";
        private const string ManufacturingGUIDAttributeKey = "Manufacturing GUID";
        private const string ActualLengthAttributeKey = "Actual Length";
        private const string DetailLengthAttributeKey = "Detail Length";
        private const string MemberNumberAttributeKey = "Member Number";
        private const string MemberTypeAttributeKey = "Member Type";
        private const string DescriptionAttributeKey = "Description";
        private const string DateModelCompletedAttributeKey = "Date Model Completed";
        private const string SequenceAttributeKey = "Sequence";
        private const string ZoneAttributeKey = "Zone";
        private const string RevisionLevelAttributeKey = "Revision Level";
        private const string IsExistingAttributeKey = "Is Existing";
        private const string MemberDescriptionAttributeKey = "Member Description";
        private const string MemberCategoryAttributeKey = "Member Category";
        private const string HoldStatusAttributeKey = "Hold Status";
        private const string DateHeldAttributeKey = "Date Held";
        private const string ReasonForHoldAttributeKey = "Reason For Hold";
        private const string SubmittedForApprovalAttributeKey = "Submitted For Approval";
        private const string ReceivedFromApprovalAttributeKey = "Received From Approval";
        private const string ApprovalStatusAttributeKey = "Approval Status";
        private const string ProjectedFabricationCompleteAttributeKey = "Projected Fabrication Complete";
        private const string ReleasedForFabricationAttributeKey = "Released For Fabrication";
        private const string FabricationCompleteAttributeKey = "Fabrication Complete";
        private const string ProjectedShippedDateAttributeKey = "Projected Shipped Date";
        private const string ActualShipDateAttributeKey = "Actual Ship Date";
        private const string ReceivedOnJobSiteAttributeKey = "Received On Job Site";
        private const string ErectedAttributeKey = "Erected";
        private const string RouteOneDescriptionAttributeKey = "Route 1 Description";
        private const string RouteTwoDescriptionAttributeKey = "Route 2 Description";
        private const string RouteThreeDescriptionAttributeKey = "Route 3 Description";
        private const string RouteFourDescriptionAttributeKey = "Route 4 Description";
        private const string MainAttributeKey = "Main";
        private const string GradeAttributeKey = "Grade";
        private const string LengthAttributeKey = "Length";
        private const string WidthAttributeKey = "Width";
        private const string ThicknessAttributeKey = "Thickness";
        private const string SizeAttributeKey = "Size";
        private const string DiameterAttributeKey = "Diameter";
        private const string GripLengthAttributeKey = "Grip";
        private const string SurfaceAreaAttributeKey = "Surface Area";
        private const string WeightAttributeKey = "Weight";
        private const string FinishAttributeKey = "Finish";
        private const string MaterialTypeAttributeKey = "Material Type";
        private const string QuantityAttributeKey = "Quantity";
        private const string TypeAttributeKey = "Type";
        private const string FieldAttributeKey = "Field";
        private const string AllAroundAttributeKey = "Weld All Around";
        private const string GrooveAttributeKey = "Groove Angle";
        private const string DrawingNumberAttributeKey = "Drawing Number";
        private const string MainDrawingAttributeKey = "Main Drawing";
        private const string DrawingAttributeKey = "Drawing";
        private const string CamFileAttributeKey = "CamFile";
        private const string VerifySectionSizeAttributeKey = "Request Verify Section Size";
        private const string VerifyGradeAttributeKey = "Request Verify Grade";
        private const string VerifyLengthAttributeKey = "Request Verify Length";
        private const string VerifyMemberAttributeKey = "Request Verify Member Position";
        private const string VerifyCamberAttributeKey = "Request Verify Camber";
        private const string EngineerVerifyAttributeKey = "Request Engineer Verify";
        private const string CommentOneAttributeKey = "User Comment 1";
        private const string CommentTwoAttributeKey = "User Comment 2";
        private const string CommentThreeAttributeKey = "User Comment 3";
        private const string VerifyLeftConnMaterialAttributeKey = "Request Verify Left Connection Material";
        private const string VerifyLeftLoadAttributeKey = "Request Verify Left Load";
        private const string VerifyLeftConnConfigAttributeKey = "Request Verify Left Connection Config";
        private const string TieForcesLeftAttributeKey = "Tie Forces Left";
        private const string VerifyRightConnMaterialAttributeKey = "Request Verify Right Connection Material";
        private const string VerifyRightLoadAttributeKey = "Request Verify Right Load";
        private const string VerifyRightConnConfigAttributeKey = "Request Verify Right Connection Config";
        private const string TieForcesRightAttributeKey = "Tie Forces Right";
        private const string SketchLeftAttributeKey = "Sketch Left";
        private const string SketchRightAttributeKey = "Sketch Right";
        private const string SketchGeneralAttributeKey = "Sketch General";
        private const string VerifiedSectionSizeAttributeKey = "Engineer Verified Section Size";
        private const string VerifiedGradeAttributeKey = "Engineer Verified Grade";
        private const string VerifiedLengthAttributeKey = "Engineer Verified Length";
        private const string VerifiedLeftConnAttributeKey = "Engineer Verified Left Connection";
        private const string VerifiedLeftCommentsAttributeKey = "Engineer Verified Left Comments";
        private const string VerifiedRightConnAttributeKey = "Engineer Verified Right Connection";
        private const string VerifiedRightCommentsAttributeKey = "Engineer Verified Right Comments";
        private const string VerifiedBothConnsAttributeKey = "Engineer Verified Both Connections";
        private const string VerifiedSpecialAttributeKey = "Engineer Verified Special";
        private const string VerifiedSpecialCommentsAttributeKey = "Engineer Verified Special Comments";
        private const string VerifiedMemberReadyAttributeKey = "Engineer Verified Member Ready";
        private const string ApprovedByAttributeKey = "Approved By";
        private const string ApprovedByDateAttributeKey = "Approved By Date";
        private const string EngCommentAttributeKey = "Comment";
        private const string ApprovalDepartmentAttributeKey = "Approval Department";
        private const string ReApprovalByAttributeKey = "ReApproval By";
        private const string ReApprovalDateAttributeKey = "ReApproval Date";
        private const string ReApprovalDepartmentAttributeKey = "ReApproval Department";
        private const string InputByAttributeKey = "Input By";
        private const string InputDateAttributeKey = "Input Date";
        private const string ModelCheckedByAttributeKey = "Model Checked By";
        private const string ModelCheckDateAttributeKey = "Model Check Date";
        private const string DetailedByAttributeKey = "Detailed By";
        private const string DetailedDateAttributeKey = "Detailed Date";
        private const string DetailCheckedByAttributeKey = "Detail Checked By";
        private const string DetailCheckedDateAttributeKey = "Detail Checked Date";
        private const string BackCheckedByAttributeKey = "Back Checked By";
        private const string BackCheckedDateAttributeKey = "Back Checked Date";
        private const string DetailFinalCheckByAttributeKey = "Detail Final Check By";
        private const string DetailFinalCheckDateAttributeKey = "Detail Final Check Date";
        private const string FireproofedAttributeKey = "Fireproofed";
        private const string PaintedAttributeKey = "Painted";
        private const string AessAttributeKey = "Architecturally Exposed Structural Steel";
        private const string BeamPentAttributeKey = "Beam Penetration";
        private const string SpecialCutWeldAttributeKey = "Special Cutting and Welding";
        private const string RevisionCheckedByOneAttributeKey = "Revision Checked By (1)";
        private const string RevisionCheckedDateOneAttributeKey = "Revision Checked Date (1)";
        private const string RevisionCheckedByTwoAttributeKey = "Revision Checked By (2)";
        private const string RevisionCheckedDateTwoAttributeKey = "Revision Checked Date (2)";
        private const string RevisionCheckedByThreeAttributeKey = "Revision Checked By (3)";
        private const string RevisionCheckedDateThreeAttributeKey = "Revision Checked Date (3)";
        private const string ShopSequenceAttributeKey = "Shop Sequence";
        private const string LotNameAttributeKey = "Lot Name";
        private const string LoadNumberAttributeKey = "Load Number";
        private const string LoadStatusAttributeKey = "Load Status";
        private const string BatchNumberAttributeKey = "Batch Number";
        private const string PackageNumberAttributeKey = "Package Number";
        private const string HeatCertNumberAttributeKey = "Heat Certificate Number";
        private const string StockStatusAttributeKey = "Stock Status";
        private const string PONumberAttributeKey = "Purchase Order Number";
        private const string VendorAttributeKey = "Vendor";
        private const string DateDueAttributeKey = "Date Due";
        private const string DateReceivedAttributeKey = "Date Received";
        private const string NestIdAttributeKey = "Nest Id";
        private const string NestNameAttributeKey = "Nest Name";
        private const string NestStatusAttributeKey = "Nest Status";
        private const string InstanceStatusAttributeKey = "Instance Status";
        private const string BarcodeIdAttributeKey = "Barcode Id";
        private const string CostCodeReferenceAttributeKey = "Cost Code Reference";
        private const string CostCodeDescriptionAttributeKey = "Cost Code Description";
        private const string CostCodePriceAttributeKey = "Cost Code Price";
        private const string StationCodeAttributeKey = "Station Code";
        private const string StationNameAttributeKey = "Station Name";
        private const string SentToGalvAttributeKey = "Sent To Galvaniser";
        private const string GalvanisedDateAttributeKey = "Galvanised Date";
        private const string ReceivedFromGalvAttributeKey = "Received From Galvaniser";
        private const string RejectedByErectorAttributeKey = "Rejected By Erector";
        private const string RejectedByAttributeKey = "Rejected By";
        private const string ReasonRejectedAttributeKey = "Reason Rejected";
        private const string ErectorMemberPlacedAttributeKey = "Erector Member Placed";
        private const string ErectionBoltedAttributeKey = "Erection Bolted";
        private const string ErectionWeldedAttributeKey = "Erection Welded";
        private const string ErectorNonSteelSupportedAttributeKey = "Erector Non Steel Supported";
        private const string ErectorAvailableAttributeKey = "Erector Available";
        private const string ErectorSequencesAttributeKey = "Erector Sequences";
        private const string ErectorOrderAttributeKey = "Erector Order";
        private const string ErectorCityAttributeKey = "Erector City";
        private const string ErectorLatitudeAttributeKey = "Erector Latitude";
        private const string ErectorLongitudeAttributeKey = "Erector Longitude";
        private const string IFCTaskNameOneAttributeKey = "IFC Task Name 1";
        private const string IFCTaskNameTwoAttributeKey = "IFC Task Name 2";
        private const string IFCTaskNameThreeAttributeKey = "IFC Task Name 3";
        private const string IFCTaskNameFourAttributeKey = "IFC Task Name 4";
        private const string IFCTaskNameFiveAttributeKey = "IFC Task Name 5";

        /// <summary>
        /// Set only by AsynchronousReadFiles(string). Its directory is the base for the Drawings
        /// and CNC folders and for the default IFC file location, and its file name is the fallback
        /// job name.
        /// </summary>
        private string mXMLFilePath = null;
        /// <summary>
        /// Assigned by the IFC worker's completion handler. It stays null when the IFC read fails,
        /// reports an error, yields no models, or is never started because the XML has no MetaData
        /// element. Once set, it is the model that the whole import enriches and returns.
        /// </summary>
        private StruWalkerModel mIfcModel = null;
        /// <summary>
        /// Maps the IFC GlobalId attribute value of each IFC entity to that entity. Where two
        /// entities share a GlobalId, the later one in enumeration order overwrites the earlier.
        /// Submaterials, bolts and welds are matched to geometry only through this map.
        /// </summary>
        private Dictionary<string, Entity> mGuidEntityMap = new Dictionary<string, Entity>();
        /// <summary>
        /// Maps IFC GlobalId to IFC assembly. ProcessMembers uses it to decide whether an XML
        /// Member reuses an existing assembly or creates a new one.
        /// </summary>
        private Dictionary<string, Assembly> mGuidAssemblyMap = new Dictionary<string, Assembly>();
        /// <summary>
        /// Groups entities by their renamed "IFC Material_Piecemark" attribute. Drawing and CAM
        /// files are matched to entities by comparing their file names without extension against
        /// these keys.
        /// </summary>
        private Dictionary<string, HashSet<Entity>> mPiecemarkEntityMap = new Dictionary<string, HashSet<Entity>>();
        /// <summary>
        /// Groups assemblies by their "IFC Name" attribute, then grows with any assembly
        /// ProcessMembers creates, keyed by the XML Piecemark. Bill-of-material lines and detail
        /// drawings resolve their assemblies through this map.
        /// </summary>
        private Dictionary<string, HashSet<Assembly>> mPiecemarkAssemblyMap = new Dictionary<string, HashSet<Assembly>>();
        /// <summary>
        /// Maps a detail sheet's drawing name to the set of drawing names recorded as appearing on
        /// it, filled by CheckForDetailOrGatherSheet.
        /// </summary>
        private Dictionary<string, HashSet<string>> mPiecemarkDetailSheetMap = new Dictionary<string, HashSet<string>>();
        /// <summary>
        /// Same shape as the detail-sheet map, but for drawings typed "Gather Sheet".
        /// </summary>
        private Dictionary<string, HashSet<string>> mPiecemarkGatherSheetMap = new Dictionary<string, HashSet<string>>();
        /// <summary>
        /// Maps a drawing name to the first detail or gather sheet linked to it. Later links for
        /// the same name are ignored because of the ContainsKey guard.
        /// </summary>
        private Dictionary<string, string> mNestedDrawingMap = new Dictionary<string, string>();
        /// <summary>
        /// Keyed by the original XML element name. The value holds the attribute name and the data
        /// type the user chose in the properties dialog, and ProcessUserDefinedProperties converts
        /// values with it.
        /// </summary>
        private Dictionary<string, Tuple<string, Type>> mUserProperties = new Dictionary<string, Tuple<string, Type>>();
        /// <summary>
        /// Cleared only when the user cancels the user-properties dialog. When cleared, custom
        /// property groups are skipped for every member.
        /// </summary>
        private bool mLoadUserProperties = true;

        public SDS2Import(bool importToExistingDocument)
            : base(importToExistingDocument)
        { }

        public SDS2Import(bool importToExistingDocument, bool useAlternateImportHandling)
            : base(importToExistingDocument, useAlternateImportHandling)
        { }

        /// <summary>
        /// Returns the IFC model enriched in place by the XML data, or null when no IFC model was
        /// obtained.
        /// </summary>
        protected override StruWalkerModel LoadModel()
        {
            return ReadXMLFile();
        }

        /// <summary>
        /// Starts the base worker with whatever path was set before, which is null on a fresh
        /// instance. BackgroundWorker.RunWorkerAsync throws if the worker is still busy, so a new
        /// run must wait for the previous one to complete.
        /// </summary>
        public void AsynchronousReadFiles()
        {
            mBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// The path must be stored before the worker starts, because ReadXMLFile reads it from the
        /// field rather than from a parameter.
        /// </summary>
        public void AsynchronousReadFiles(string xmlFilePath)
        {
            mXMLFilePath = xmlFilePath;
            mBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs a separate IfcImport and blocks until it finishes, so ReadXMLFile can continue with
        /// a loaded model. The result reaches mIfcModel through the completion handler rather than
        /// through a return value.
        /// </summary>
        private void ReadIFCFile(string ifcFilePath)
        {
            // A Win32Exception raised anywhere in this block is swallowed. mIfcModel then stays
            // null and ReadXMLFile returns null, which ends the import without a model.
            try
            {
                IfcImport ifcImporter = new IfcImport(ifcFilePath, mImportToExistingDocument);
                bool completed = false;
                // Handlers run in subscription order. The model is stored by this handler before
                // the lambda below sets the flag, so once the wait loop sees completed it can read
                // mIfcModel.
                ifcImporter.BackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(IFCBackgroundWorker_RunWorkerCompleted);
                ifcImporter.BackgroundWorker.RunWorkerCompleted += (sender, e) => completed = true;
                ifcImporter.AsynchronousRead();
                // BackgroundWorker raises RunWorkerCompleted through the captured synchronization
                // context. Application.DoEvents keeps pumping messages so that event can be
                // delivered while this method waits, and the 10 ms sleep keeps the loop from
                // spinning at full speed.
                while (!completed)
                {
                    System.Threading.Thread.Sleep(10);
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            catch (System.ComponentModel.Win32Exception)
            { }
        }

        /// <summary>
        /// Takes only the first model of the imported document. Any error message or missing
        /// document leaves mIfcModel unchanged.
        /// </summary>
        private void IFCBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            ImportResult result = e.Result as ImportResult;
            if (result != null)
            {
                if (!string.IsNullOrEmpty(result.ErrorMessage) || result.Document == null)
                {
                    return;
                }

                StruWalkerDocument document = result.Document as StruWalkerDocument;
                // An empty model list also leaves mIfcModel null, which ReadXMLFile treats the
                // same as a failed read.
                if (document.Models.Count > 0)
                {
                    mIfcModel = document.Models[0];
                }
            }
        }

        /// <summary>
        /// Performs the whole import once the XML path is set. It loads the IFC model, prepares
        /// attribute definitions and lookup maps, collects custom property types from the user, and
        /// then fills attributes from members, group members and drawings. Drawing files and CNC
        /// files are attached last. It returns null when no IFC model is available; otherwise it
        /// returns that model with the XML data added to it.
        /// </summary>
        private StruWalkerModel ReadXMLFile()
        {
            // XElement.Load reads the entire file into memory and throws on a missing file or
            // malformed XML. Those exceptions are not caught in this method.
            XElement dataTransferElement = XElement.Load(mXMLFilePath);

            if (dataTransferElement != null)
            {
                // These defaults apply when MetaData or its child elements are absent. For
                // example, for C:\jobs\Tower.xml the job name falls back to "Tower".
                string drawingDirName = "Drawings";
                string cncDirName = "CNC";
                string jobName = Path.GetFileNameWithoutExtension(mXMLFilePath);

                // Descendants searches at any depth and takes the first MetaData element found.
                // The IFC read below happens only inside this block, so an XML file without
                // MetaData always ends with a null result.
                XElement metaDataElement = dataTransferElement.Descendants(XName.Get("MetaData")).FirstOrDefault();
                if (metaDataElement != null)
                {
                    XElement directoryElement = metaDataElement.Element(XName.Get("DrawingDirectory"));
                    drawingDirName = directoryElement != null ? directoryElement.Value : drawingDirName;

                    directoryElement = metaDataElement.Element(XName.Get("CNCDirectory"));
                    cncDirName = directoryElement != null ? directoryElement.Value : cncDirName;

                    directoryElement = metaDataElement.Element(XName.Get("Job"));
                    jobName = directoryElement != null ? directoryElement.Value : jobName;

                    mBackgroundWorker.ReportProgress(5, TALLENEX.Shared.StruCad.StruCadSystemStrings.ExtractingGeometryCaption);
                    XElement ifcFileNameElement = metaDataElement.Element(XName.Get("IFCFileName"));
                    // An explicit IFCFileName is resolved relative to the XML's directory.
                    // Otherwise the extension becomes .ifc and every "SDS2DataTransfer" in the
                    // full path becomes "SDS2IFC". For example, C:\jobs\Tower_SDS2DataTransfer.xml
                    // maps to C:\jobs\Tower_SDS2IFC.ifc. The Replace also applies to matching
                    // directory names.
                    string fileLocation = ifcFileNameElement != null
                        ? Path.Combine(Path.GetDirectoryName(mXMLFilePath), ifcFileNameElement.Value)
                        : Path.ChangeExtension(mXMLFilePath, ".ifc").Replace("SDS2DataTransfer", "SDS2IFC");
                    // Blocks until the IFC import has finished, so mIfcModel is final when the
                    // next check runs.
                    ReadIFCFile(fileLocation);
                }

                // Returning here skips all XML processing. Whether the cause is a missing MetaData
                // element or an IFC read that yielded nothing, the caller receives null.
                if (mIfcModel == null) return null;

                // The IFC model is relabelled as an SDS2 data-transfer model and renamed to the
                // job name. It is not copied, so every change below is made directly to the model
                // the IFC importer produced.
                mIfcModel.Source = StruWalkerModel.ModelSource.SDSIIDataTransfer;
                mIfcModel.Name = jobName;

                // This must run before the lookups below. It prefixes "IFC " to the existing
                // definition names, and the three GetAttributeDefinitionByName calls depend on
                // those prefixed names.
                CreateAttributeDefinitions(mIfcModel);

                mBackgroundWorker.ReportProgress(45, TALLENEX.Shared.StruCad.StruCadSystemStrings.ProcessingAttributesCaption);
                // Entities are grouped by "IFC Material_Piecemark", while assemblies are grouped
                // by "IFC Name". The two piecemark maps are therefore keyed by different IFC
                // attributes.
                AttributeDefinition ifcGUIDAD = mIfcModel.GetAttributeDefinitionByName("IFC GlobalId");
                AttributeDefinition ifcPiecemarkAD = mIfcModel.GetAttributeDefinitionByName("IFC Name");
                AttributeDefinition pieceMarkAD = mIfcModel.GetAttributeDefinitionByName("IFC Material_Piecemark");

                // Builds the entity lookup maps in one pass. An entity without a GlobalId
                // attribute is left out of the GUID map, and one without a piecemark is left out
                // of the piecemark map, so later XML data cannot reach it through that map.
                foreach (Entity entity in mIfcModel.Entities)
                {
                    string val = null;
                    if (entity.Attributes.TryGetValue(ifcGUIDAD, out val))
                    {
                        mGuidEntityMap[val] = entity;
                    }

                    string piecemark = null;
                    // A piecemark shared by several entities collects all of them in one HashSet,
                    // so drawing and CAM files named after it attach to every such entity.
                    if (entity.Attributes.TryGetValue(pieceMarkAD, out piecemark))
                    {
                        if (!mPiecemarkEntityMap.ContainsKey(piecemark))
                        {
                            mPiecemarkEntityMap[piecemark] = new HashSet<Entity>();
                        }
                        mPiecemarkEntityMap[piecemark].Add(entity);
                    }
                }

                // Builds the assembly lookups the same way as the entity loop. A later assembly
                // with the same GlobalId replaces an earlier one in the GUID map.
                foreach (Assembly assembly in mIfcModel.Assemblies)
                {
                    string val = null;
                    if (assembly.Attributes.TryGetValue(ifcGUIDAD, out val))
                    {
                        mGuidAssemblyMap[val] = assembly;
                    }

                    string piecemark = null;
                    if (assembly.Attributes.TryGetValue(ifcPiecemarkAD, out piecemark))
                    {
                        if (!mPiecemarkAssemblyMap.ContainsKey(piecemark))
                        {
                            mPiecemarkAssemblyMap[piecemark] = new HashSet<Assembly>();
                        }
                        mPiecemarkAssemblyMap[piecemark].Add(assembly);
                    }
                }

                mBackgroundWorker.ReportProgress(50, TALLENEX.Shared.StruCad.StruCadSystemStrings.ProcessingAttributesCaption);

                // The drawing and CNC folder names from MetaData are resolved relative to the XML
                // file's directory, not to the working directory.
                string directoryName = Path.GetDirectoryName(mXMLFilePath);
                string drawingDirectory = Path.Combine(directoryName, drawingDirName);
                string cncDirectory = Path.Combine(directoryName, cncDirName);

                // The dialog lets the user rename each custom property and choose its data type
                // before any member is processed. The choices must be known up front, because
                // ProcessUserDefinedProperties converts values as it reads them.
                using (SDS2UserPropertiesImportForm frm = new SDS2UserPropertiesImportForm())
                {
                    // Children of MemberProperties with these names have dedicated readers. Any
                    // other child, including "Other", is treated as a custom group, and the names
                    // of all elements nested under it at any depth become candidate properties.
                    List<XName> defaultProperties = new List<XName> { "Engineer", "Detailer", "Fabricator", "Erector", "Tasks" };
                    HashSet<XName> extraList = new HashSet<XName>();

                    foreach (var element in dataTransferElement.Descendants(XName.Get("MemberProperties")))
                    {
                        foreach (var element1 in element.Elements())
                        {
                            if (!defaultProperties.Contains(element1.Name))
                            {
                                foreach (var element2 in element1.Descendants())
                                {
                                    extraList.Add(element2.Name);
                                }
                            }
                        }
                    }
                    // Each row starts with the original name in both the source column and the
                    // editable name column, and with the string type caption as the default type.
                    foreach (var name in extraList)
                    {
                        frm.UltraDataSource1.Rows.Add(name.ToString(), name.ToString(), TALLENEX.Shared.StruCad.StruCadSystemStrings.StringCaption);
                    }
                    // The dialog is shown only when the XML has at least one custom property name,
                    // so a file without custom groups imports without prompting.
                    if (frm.UltraDataSource1.Rows.Count != 0)
                    {
                        DialogResult res = frm.ShowDialog();
                        if (res == DialogResult.OK)
                        {
                            foreach (UltraDataRow r in frm.UltraDataSource1.Rows)
                            {
                                // Column 0 keeps the XML element name, column 1 holds the
                                // attribute name the user chose, and column 2 holds a type caption
                                // that mDataTypes maps to a Type. For example, a row "MarkLen",
                                // "Mark Length", Length stores "MarkLen" mapped to ("Mark Length",
                                // Length).
                                var type = frm.mDataTypes[r[2].ToString()];
                                var name = r[1].ToString();
                                var originalName = r[0].ToString();
                                var tuple = Tuple.Create(name, type);
                                // Dictionary.Add would throw on a repeated original name. Column 0
                                // comes from a HashSet, so each name appears once.
                                mUserProperties.Add(originalName, tuple);

                                mIfcModel.AddAttributeDefinition(r[1].ToString(), frm.mDataTypes[r[2].ToString()]);
                            }
                        }
                        else if (res == DialogResult.Cancel)
                        {
                            // With the flag cleared, ProcessMemberProperties skips every custom
                            // group. The dedicated Engineer through Other readers still run.
                            mLoadUserProperties = false;
                        }
                    }
                }

                // A Member nested anywhere inside a GroupMember is skipped here.
                // ProcessGroupMembers reads those elements only as GUID references to members
                // imported elsewhere.
                ProcessMembers(dataTransferElement.Descendants(XName.Get("Member")).Where(m => !m.Ancestors(XName.Get("GroupMember")).Any()));

                // Must follow ProcessMembers. Group linking matches the Manufacturing GUID
                // attribute, which ProcessMembers writes onto member assemblies.
                ProcessGroupMembers(dataTransferElement.Descendants(XName.Get("GroupMember")));

                // Both drawing steps run only when the drawing folder exists. In that case the
                // Drawing elements still update bills of material, and they fill the sheet maps
                // that AttachDrawings reads, so the processing step must come first.
                if (Directory.Exists(drawingDirectory))
                {
                    ProcessDrawings(dataTransferElement.Descendants(XName.Get(DrawingAttributeKey)));

                    AttachDrawings(drawingDirectory, mIfcModel);
                }
                // Progress continues from the roughly 50 to 80 range that ProcessMembers reports,
                // to 89 after drawings and 98 after CAM files.
                mBackgroundWorker.ReportProgress(89, TALLENEX.Shared.StruCad.StruCadSystemStrings.AttachingDrawingsCaption);

                // CAM files are matched only against piecemark maps that are already complete, so
                // this step comes after all member processing.
                if (Directory.Exists(cncDirectory))
                {
                    AttachCamFiles(cncDirectory, mIfcModel);
                }
                mBackgroundWorker.ReportProgress(98, TALLENEX.Shared.StruCad.StruCadSystemStrings.AttachingCamFilesCaption);

                return mIfcModel;
            }
            return null;
        }

        /// <summary>
        /// Prepares the definition list. Every existing IFC definition except the three listed keys
        /// gains an "IFC " name prefix. Then a fixed set of SDS2 definitions is inserted, which
        /// Process* methods later write values into by name.
        /// </summary>
        private void CreateAttributeDefinitions(StruWalkerModel sdsTwoModel)
        {
            foreach (AttributeDefinition ad in sdsTwoModel.AttributeDefinitions)
            {
                // Definitions whose key is one of these keep their names. Every other IFC
                // definition is renamed, for example "GlobalId" becomes "IFC GlobalId".
                string[] invalid = { "Model", "FileAttachments", "LinkAttachments" };
                if (!invalid.Contains(ad.Key))
                {
                    ad.Name = "IFC " + ad.Name;
                }
            }

            // Every call targets position 3. With insert-at-index behaviour, each new definition
            // goes in front of the ones inserted before it, so the block appears in reverse call
            // order: Piecemark first, then Advanced BOM, and CamFile last. To move a definition in
            // the final list, move its call in the opposite direction.
            sdsTwoModel.InsertAttributeDefinition(3, CamFileAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, DrawingAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, MainDrawingAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, DrawingNumberAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, GrooveAttributeKey, typeof(float), false);
            sdsTwoModel.InsertAttributeDefinition(3, AllAroundAttributeKey, typeof(bool), false);
            sdsTwoModel.InsertAttributeDefinition(3, FieldAttributeKey, typeof(bool), false);
            sdsTwoModel.InsertAttributeDefinition(3, TypeAttributeKey, typeof(string), false);
            // Quantity is an int definition. ProcessDrawingBOM writes it with SetAttribute<int>,
            // so the two types must stay in step.
            sdsTwoModel.InsertAttributeDefinition(3, QuantityAttributeKey, typeof(int), false);
            sdsTwoModel.InsertAttributeDefinition(3, IFCTaskNameFiveAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, IFCTaskNameFourAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, IFCTaskNameThreeAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, IFCTaskNameTwoAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, IFCTaskNameOneAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, ErectorLongitudeAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, ErectorLatitudeAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, ErectorCityAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, ErectorOrderAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, ErectorSequencesAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, ErectorAvailableAttributeKey, typeof(bool), false);
            sdsTwoModel.InsertAttributeDefinition(3, ErectorNonSteelSupportedAttributeKey, typeof(bool), false);
            sdsTwoModel.InsertAttributeDefinition(3, ErectionWeldedAttributeKey, typeof(DateTime), false);
            sdsTwoModel.InsertAttributeDefinition(3, ErectionBoltedAttributeKey, typeof(DateTime), false);
            sdsTwoModel.InsertAttributeDefinition(3, ErectorMemberPlacedAttributeKey, typeof(DateTime), false);
            sdsTwoModel.InsertAttributeDefinition(3, ReasonRejectedAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, RejectedByAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, RejectedByErectorAttributeKey, typeof(DateTime), false);
            sdsTwoModel.InsertAttributeDefinition(3, ReceivedFromGalvAttributeKey, typeof(DateTime), false);
            sdsTwoModel.InsertAttributeDefinition(3, GalvanisedDateAttributeKey, typeof(DateTime), false);
            sdsTwoModel.InsertAttributeDefinition(3, SentToGalvAttributeKey, typeof(DateTime), false);
            sdsTwoModel.InsertAttributeDefinition(3, StationNameAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, StationCodeAttributeKey, typeof(string), false);
            // Cost Code Price is stored as a double, matching the double.Parse in
            // ProcessFabricatorProperties.
            sdsTwoModel.InsertAttributeDefinition(3, CostCodePriceAttributeKey, typeof(double), false);
            sdsTwoModel.InsertAttributeDefinition(3, CostCodeDescriptionAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, CostCodeReferenceAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, BarcodeIdAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, InstanceStatusAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, NestStatusAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, NestNameAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, NestIdAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, DateReceivedAttributeKey, typeof(DateTime), false);
            sdsTwoModel.InsertAttributeDefinition(3, DateDueAttributeKey, typeof(DateTime), false);
            sdsTwoModel.InsertAttributeDefinition(3, VendorAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, PONumberAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, StockStatusAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, HeatCertNumberAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, PackageNumberAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, BatchNumberAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, LoadStatusAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, LoadNumberAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, LotNameAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, ShopSequenceAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, RevisionCheckedDateThreeAttributeKey, typeof(DateTime), false);
            sdsTwoModel.InsertAttributeDefinition(3, RevisionCheckedByThreeAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, RevisionCheckedDateTwoAttributeKey, typeof(DateTime), false);
            sdsTwoModel.InsertAttributeDefinition(3, RevisionCheckedByTwoAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, RevisionCheckedDateOneAttributeKey, typeof(DateTime), false);
            sdsTwoModel.InsertAttributeDefinition(3, RevisionCheckedByOneAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, SpecialCutWeldAttributeKey, typeof(bool), false);
            sdsTwoModel.InsertAttributeDefinition(3, BeamPentAttributeKey, typeof(bool), false);
            sdsTwoModel.InsertAttributeDefinition(3, AessAttributeKey, typeof(bool), false);
            sdsTwoModel.InsertAttributeDefinition(3, PaintedAttributeKey, typeof(bool), false);
            sdsTwoModel.InsertAttributeDefinition(3, FireproofedAttributeKey, typeof(bool), false);
            sdsTwoModel.InsertAttributeDefinition(3, DetailFinalCheckDateAttributeKey, typeof(DateTime), false);
            sdsTwoModel.InsertAttributeDefinition(3, DetailFinalCheckByAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, BackCheckedDateAttributeKey, typeof(DateTime), false);
            sdsTwoModel.InsertAttributeDefinition(3, BackCheckedByAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, DetailCheckedDateAttributeKey, typeof(DateTime), false);
            sdsTwoModel.InsertAttributeDefinition(3, DetailCheckedByAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, DetailedDateAttributeKey, typeof(DateTime), false);
            sdsTwoModel.InsertAttributeDefinition(3, DetailedByAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, ModelCheckDateAttributeKey, typeof(DateTime), false);
            sdsTwoModel.InsertAttributeDefinition(3, ModelCheckedByAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, InputDateAttributeKey, typeof(DateTime), false);
            sdsTwoModel.InsertAttributeDefinition(3, InputByAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, ReApprovalDepartmentAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, ReApprovalDateAttributeKey, typeof(DateTime), false);
            sdsTwoModel.InsertAttributeDefinition(3, ReApprovalByAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, ApprovalDepartmentAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, EngCommentAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, ApprovedByDateAttributeKey, typeof(DateTime), false);
            sdsTwoModel.InsertAttributeDefinition(3, ApprovedByAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, VerifiedMemberReadyAttributeKey, typeof(bool), false);
            sdsTwoModel.InsertAttributeDefinition(3, VerifiedSpecialCommentsAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, VerifiedSpecialAttributeKey, typeof(bool), false);
            sdsTwoModel.InsertAttributeDefinition(3, VerifiedBothConnsAttributeKey, typeof(bool), false);
            sdsTwoModel.InsertAttributeDefinition(3, VerifiedRightCommentsAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, VerifiedRightConnAttributeKey, typeof(bool), false);
            sdsTwoModel.InsertAttributeDefinition(3, VerifiedLeftCommentsAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, VerifiedLeftConnAttributeKey, typeof(bool), false);
            sdsTwoModel.InsertAttributeDefinition(3, VerifiedLengthAttributeKey, typeof(bool), false);
            sdsTwoModel.InsertAttributeDefinition(3, VerifiedGradeAttributeKey, typeof(bool), false);
            sdsTwoModel.InsertAttributeDefinition(3, VerifiedSectionSizeAttributeKey, typeof(bool), false);
            sdsTwoModel.InsertAttributeDefinition(3, SketchGeneralAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, SketchRightAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, SketchLeftAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, TieForcesRightAttributeKey, typeof(bool), false);
            sdsTwoModel.InsertAttributeDefinition(3, VerifyRightConnConfigAttributeKey, typeof(bool), false);
            sdsTwoModel.InsertAttributeDefinition(3, VerifyRightLoadAttributeKey, typeof(bool), false);
            sdsTwoModel.InsertAttributeDefinition(3, VerifyRightConnMaterialAttributeKey, typeof(bool), false);
            sdsTwoModel.InsertAttributeDefinition(3, TieForcesLeftAttributeKey, typeof(bool), false);
            sdsTwoModel.InsertAttributeDefinition(3, VerifyLeftConnConfigAttributeKey, typeof(bool), false);
            sdsTwoModel.InsertAttributeDefinition(3, VerifyLeftLoadAttributeKey, typeof(bool), false);
            sdsTwoModel.InsertAttributeDefinition(3, VerifyLeftConnMaterialAttributeKey, typeof(bool), false);
            sdsTwoModel.InsertAttributeDefinition(3, CommentThreeAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, CommentTwoAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, CommentOneAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, EngineerVerifyAttributeKey, typeof(bool), false);
            sdsTwoModel.InsertAttributeDefinition(3, VerifyCamberAttributeKey, typeof(bool), false);
            sdsTwoModel.InsertAttributeDefinition(3, VerifyMemberAttributeKey, typeof(bool), false);
            sdsTwoModel.InsertAttributeDefinition(3, VerifyLengthAttributeKey, typeof(bool), false);
            sdsTwoModel.InsertAttributeDefinition(3, VerifyGradeAttributeKey, typeof(bool), false);
            sdsTwoModel.InsertAttributeDefinition(3, VerifySectionSizeAttributeKey, typeof(bool), false);
            sdsTwoModel.InsertAttributeDefinition(3, MaterialTypeAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, FinishAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, GradeAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, MainAttributeKey, typeof(bool), false);
            sdsTwoModel.InsertAttributeDefinition(3, RouteFourDescriptionAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, RouteThreeDescriptionAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, RouteTwoDescriptionAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, RouteOneDescriptionAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, ErectedAttributeKey, typeof(DateTime), false);
            sdsTwoModel.InsertAttributeDefinition(3, ReceivedOnJobSiteAttributeKey, typeof(DateTime), false);
            sdsTwoModel.InsertAttributeDefinition(3, ActualShipDateAttributeKey, typeof(DateTime), false);
            sdsTwoModel.InsertAttributeDefinition(3, ProjectedShippedDateAttributeKey, typeof(DateTime), false);
            sdsTwoModel.InsertAttributeDefinition(3, FabricationCompleteAttributeKey, typeof(DateTime), false);
            sdsTwoModel.InsertAttributeDefinition(3, ReleasedForFabricationAttributeKey, typeof(DateTime), false);
            sdsTwoModel.InsertAttributeDefinition(3, ProjectedFabricationCompleteAttributeKey, typeof(DateTime), false);
            sdsTwoModel.InsertAttributeDefinition(3, ApprovalStatusAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, ReceivedFromApprovalAttributeKey, typeof(DateTime), false);
            sdsTwoModel.InsertAttributeDefinition(3, SubmittedForApprovalAttributeKey, typeof(DateTime), false);
            sdsTwoModel.InsertAttributeDefinition(3, ReasonForHoldAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, DateHeldAttributeKey, typeof(DateTime), false);
            sdsTwoModel.InsertAttributeDefinition(3, HoldStatusAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, MemberCategoryAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, MemberDescriptionAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, IsExistingAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, RevisionLevelAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, ZoneAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, SequenceAttributeKey, typeof(string), false);
            // Date Model Completed is declared as a string, unlike the other date definitions,
            // which are DateTime.
            sdsTwoModel.InsertAttributeDefinition(3, DateModelCompletedAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, MemberTypeAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, MemberNumberAttributeKey, typeof(string), false);
            // Weight, surface area and the length-like definitions use the Mass, Area and Length
            // types. The XML supplies these values in pounds, square inches and inches, and they
            // are converted before being stored.
            sdsTwoModel.InsertAttributeDefinition(3, WeightAttributeKey, typeof(Mass), false);
            sdsTwoModel.InsertAttributeDefinition(3, SurfaceAreaAttributeKey, typeof(Area), false);
            sdsTwoModel.InsertAttributeDefinition(3, GripLengthAttributeKey, typeof(Length), false);
            sdsTwoModel.InsertAttributeDefinition(3, DiameterAttributeKey, typeof(Length), false);
            sdsTwoModel.InsertAttributeDefinition(3, SizeAttributeKey, typeof(Length), false);
            sdsTwoModel.InsertAttributeDefinition(3, ThicknessAttributeKey, typeof(Length), false);
            sdsTwoModel.InsertAttributeDefinition(3, WidthAttributeKey, typeof(Length), false);
            sdsTwoModel.InsertAttributeDefinition(3, LengthAttributeKey, typeof(Length), false);
            sdsTwoModel.InsertAttributeDefinition(3, DetailLengthAttributeKey, typeof(Length), false);
            sdsTwoModel.InsertAttributeDefinition(3, ManufacturingGUIDAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, IfcGUIDAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, PrelimMarkAttributeKey, typeof(string), false);
            sdsTwoModel.InsertAttributeDefinition(3, PiecemarkAttributeKey, typeof(string), false);
        }

        /// <summary>
        /// For each Drawing element, records which detail or gather sheet it belongs to and then
        /// applies its bill of material. Sheets are recorded only when the drawing folder exists,
        /// because that is the only place this method is called from.
        /// </summary>
        private void ProcessDrawings(IEnumerable<XElement> drawings)
        {
            foreach (var drawing in drawings)
            {
                string parentName = null;

                // The first call fills parentName with this drawing's own name. If the drawing is
                // itself a sheet, it is recorded as its own parent, for example "DS3" maps to
                // {"DS3"} and mNestedDrawingMap gets "DS3" mapped to "DS3".
                if (!CheckForDetailOrGatherSheet(drawing, ref parentName))
                {
                    // For a drawing that is not a sheet, only the first DrawingReference under
                    // IncludedOnDrawing is examined: the loop body breaks after one call. Because
                    // parentName already holds this drawing's name, a referenced detail sheet
                    // "DS3" records it, for example mPiecemarkDetailSheetMap["DS3"] gains "B12"
                    // and mNestedDrawingMap gains "B12" mapped to "DS3".
                    XElement includedDrawingsContainer = drawing.Element("IncludedOnDrawing");
                    if (includedDrawingsContainer != null)
                    {
                        string includedDrawing = string.Empty;
                        var includedDrawings = includedDrawingsContainer.Descendants("DrawingReference");
                        if (includedDrawings.Count() > 0)
                        {
                            foreach (var item in includedDrawings)
                            {
                                CheckForDetailOrGatherSheet(item, ref parentName);
                                break;
                            }
                        }
                    }
                }

                // Runs for every drawing, whether or not it was linked to a sheet. The BOM only
                // needs the drawing's name to match an assembly piecemark.
                ProcessDrawingBOM(drawing);
            }
        }

        /// <summary>
        /// Returns true and updates the sheet maps only when the element's DrawingType is "Detail
        /// Sheet" or "Gather Sheet". A missing Name gives an empty drawing name. A null parentName
        /// is replaced by this element's name, while a non-null one passed in by the caller is
        /// kept.
        /// </summary>
        private bool CheckForDetailOrGatherSheet(XElement drawing, ref string parentName)
        {
            XElement nameElement = drawing.Element("Name");
            string drawingName = nameElement != null ? nameElement.Value : string.Empty;

            parentName = parentName ?? drawingName;

            XElement drawingType = drawing.Element("DrawingType");
            // Any other DrawingType, or none, returns false and leaves every map untouched. This
            // lets ProcessDrawings fall back to the drawing's IncludedOnDrawing references.
            if (drawingType != null && (drawingType.Value == "Detail Sheet" || drawingType.Value == "Gather Sheet"))
            {
                if (drawingType.Value == "Detail Sheet")
                {
                    if (!mPiecemarkDetailSheetMap.ContainsKey(drawingName))
                    {
                        mPiecemarkDetailSheetMap[drawingName] = new HashSet<string>();
                    }
                    mPiecemarkDetailSheetMap[drawingName].Add(parentName);
                }
                else if (drawingType.Value == "Gather Sheet")
                {
                    if (!mPiecemarkGatherSheetMap.ContainsKey(drawingName))
                    {
                        mPiecemarkGatherSheetMap[drawingName] = new HashSet<string>();
                    }
                    mPiecemarkGatherSheetMap[drawingName].Add(parentName);
                }

                // Only the first sheet recorded for a parent is kept. A parent that appears on
                // several sheets keeps the one processed first in document order.
                if (!mNestedDrawingMap.ContainsKey(parentName))
                {
                    mNestedDrawingMap.Add(parentName, drawingName);
                }

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Applies one drawing's bill of material to the entities of the assemblies whose piecemark
        /// equals the drawing name. For each bill line, the entities are found by model mark, or by
        /// minor mark when none match. Their description, piecemark, grade, length and weight are
        /// overwritten only when the entity already has that attribute and the bill's value
        /// differs; quantity is written whenever it parses.
        /// </summary>
        private void ProcessDrawingBOM(XElement drawing)
        {
            XElement nameElement = drawing.Element("Name");
            if (nameElement != null)
            {
                string drawingName = nameElement.Value;

                // Drawings whose name matches no assembly piecemark are skipped entirely, so their
                // bill lines are never read.
                if (mPiecemarkAssemblyMap.ContainsKey(drawingName))
                {
                    XElement billOfMaterial = drawing.Element("BillOfMaterial");
                    if (billOfMaterial != null)
                    {
                        HashSet<Assembly> assemblyHS = mPiecemarkAssemblyMap[drawingName];

                        foreach (var billLine in billOfMaterial.Elements("BillLine"))
                        {
                            // Bill lines without CreatedByModelMark are skipped, because entities
                            // are selected by comparing their Piecemark attribute with this mark.
                            XElement modelMarkElement = billLine.Element("CreatedByModelMark");
                            if (modelMarkElement != null)
                            {
                                string modelPiecemark = null;
                                string modelMark = modelMarkElement.Value;

                                // Each missing child element yields null. The updates below use
                                // "?? attribute" so that a null bill value rewrites the entity's
                                // current value rather than clearing it.
                                XElement annotationDescriptionElement = billLine.Element(DescriptionAttributeKey);
                                string annotationDescription = annotationDescriptionElement != null ? annotationDescriptionElement.Value : null;

                                XElement totalWeightElement = billLine.Element("TotalWeight");
                                string totalWeight = totalWeightElement != null ? totalWeightElement.Value : null;

                                XElement unitWeightElement = billLine.Element("UnitWeight");
                                string unitWeight = unitWeightElement != null ? unitWeightElement.Value : null;

                                XElement totalQuantityElement = billLine.Element("TotalQuantity");
                                string totalQuantity = totalQuantityElement != null ? totalQuantityElement.Value : null;

                                XElement unitQuantityElement = billLine.Element("UnitQuantity");
                                string unitQuantity = unitQuantityElement != null ? unitQuantityElement.Value : null;

                                XElement mainMarkElement = billLine.Element(PiecemarkAttributeKey);
                                string mainMark = mainMarkElement != null ? mainMarkElement.Value : null;

                                XElement minorMarkElement = billLine.Element("MinorMark");
                                string minorMark = minorMarkElement != null ? minorMarkElement.Value : null;

                                XElement gradeElement = billLine.Element(GradeAttributeKey);
                                string grade = gradeElement != null ? gradeElement.Value : null;

                                XElement lengthElement = billLine.Element(LengthAttributeKey);
                                string length = lengthElement != null ? lengthElement.Value : null;

                                // Each bill line is applied to the matching entities in every
                                // assembly that shares the drawing's piecemark, not just one
                                // assembly.
                                foreach (Assembly assembly in assemblyHS)
                                {
                                    var assemblyEntities = assembly.Entities.Where(entity => entity.GetAttribute<string>(PiecemarkAttributeKey, out modelPiecemark) && modelPiecemark == modelMark);
                                    // Falls back to the minor mark when no entity carries the
                                    // model mark. With both marks unmatched, this bill line
                                    // changes nothing in that assembly.
                                    if (!assemblyEntities.Any())
                                        assemblyEntities = assembly.Entities.Where(entity => entity.GetAttribute<string>(PiecemarkAttributeKey, out modelPiecemark) && modelPiecemark == minorMark);
                                    foreach (var entity in assemblyEntities)
                                    {
                                        string attribute = null;
                                        if (entity.GetAttribute<string>(TALLENEX.Applications.StruWalker.Controls.SDS2Import.DescriptionAttributeKey, out attribute) && attribute != annotationDescription)
                                        {
                                            entity.SetAttribute<string>(TALLENEX.Applications.StruWalker.Controls.SDS2Import.DescriptionAttributeKey, annotationDescription ?? attribute);
                                        }

                                        // After this update the entity's piecemark is the minor
                                        // mark, so later bill lines that match by piecemark see
                                        // the new value.
                                        if (entity.GetAttribute<string>(TALLENEX.Applications.StruWalker.Controls.SDS2Import.PiecemarkAttributeKey, out attribute) && attribute != minorMark)
                                        {
                                            entity.SetAttribute<string>(TALLENEX.Applications.StruWalker.Controls.SDS2Import.PiecemarkAttributeKey, minorMark ?? attribute);
                                        }

                                        if (entity.GetAttribute<string>(TALLENEX.Applications.StruWalker.Controls.SDS2Import.GradeAttributeKey, out attribute) && attribute != grade)
                                        {
                                            entity.SetAttribute<string>(TALLENEX.Applications.StruWalker.Controls.SDS2Import.GradeAttributeKey, grade ?? attribute);
                                        }

                                        Length lenAttribute;
                                        Length len = (string.IsNullOrEmpty(length) ? 0 : Convert.ToDouble(length) * 25.4);
                                        if (entity.GetAttribute<Length>(TALLENEX.Applications.StruWalker.Controls.SDS2Import.LengthAttributeKey, out lenAttribute) && lenAttribute != len)
                                        {
                                            entity.SetAttribute<Length>(TALLENEX.Applications.StruWalker.Controls.SDS2Import.LengthAttributeKey, (len != 0 ? len : lenAttribute));
                                        }

                                        Mass totalWtAttribute;
                                        // The stored weight comes from the UnitWeight element,
                                        // parsed by Mass.Parse. As with length, a zero result
                                        // keeps the entity's existing weight.
                                        Mass totalWt = Mass.Parse(unitWeight);
                                        if (entity.GetAttribute<Mass>(TALLENEX.Applications.StruWalker.Controls.SDS2Import.WeightAttributeKey, out totalWtAttribute) && totalWtAttribute != totalWt)
                                        {
                                            entity.SetAttribute<Mass>(TALLENEX.Applications.StruWalker.Controls.SDS2Import.WeightAttributeKey, (totalWt != 0 ? totalWt : totalWtAttribute));
                                        }
                                        int temp;
                                        // Parsed as an invariant-culture integer. Unlike the other
                                        // fields, quantity is written whether or not the entity
                                        // already has it, and a missing or non-integer
                                        // UnitQuantity leaves the attribute alone.
                                        if (int.TryParse(unitQuantity, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out temp))
                                        {
                                            entity.SetAttribute<int>(QuantityAttributeKey, temp);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns each top-level Member element into an assembly, reusing the IFC assembly with the
        /// same GUID or creating a new one. It writes the member's own fields and then delegates
        /// status, properties, submaterials, bolts and welds to the helper methods. Progress
        /// advances by one roughly every 1/30 of the members, starting at 50.
        /// </summary>
        private void ProcessMembers(IEnumerable<XElement> members)
        {
            int count = 0;
            int progress = 50;
            // Count() runs the filtering query once, and the foreach runs it again. With 300
            // members the interval is 300/30+1 = 11, giving 27 reports that move progress from 50
            // to 76. With no members the interval is 1 and nothing is reported.
            int progressInterval = members.Count() / 30 + 1;

            foreach (var member in members)
            {
                // A missing IfcGUID becomes an empty string, which is then looked up like any
                // other key.
                XElement tempElement = member.Element("IfcGUID");
                string guid = tempElement != null ? tempElement.Value : string.Empty;

                tempElement = member.Element(PiecemarkAttributeKey);
                string piecemark = tempElement != null ? tempElement.Value : string.Empty;

                Assembly memberAssembly = null;
                // Members whose GUID has no IFC assembly get a fresh assembly added to the model.
                // Only these new assemblies are added to the piecemark map here; IFC assemblies
                // were already mapped by their "IFC Name".
                if (mGuidAssemblyMap.ContainsKey(guid))
                {
                    memberAssembly = mGuidAssemblyMap[guid];
                }
                else
                {
                    memberAssembly = new Assembly(mIfcModel);
                    mIfcModel.AddAssembly(memberAssembly);

                    if (!mPiecemarkAssemblyMap.ContainsKey(piecemark))
                    {
                        mPiecemarkAssemblyMap[piecemark] = new HashSet<Assembly>();
                    }
                    mPiecemarkAssemblyMap[piecemark].Add(memberAssembly);
                }

                // Every field below is written unconditionally, with an empty string or zero when
                // its element is missing. A reused IFC assembly therefore loses any earlier value
                // under these keys.
                memberAssembly.SetAttribute<string>(IfcGUIDAttributeKey, guid);
                memberAssembly.SetAttribute<string>(PiecemarkAttributeKey, piecemark);

                // The Manufacturing GUID written here is what ProcessGroupMembers later compares
                // against to link members into groups.
                tempElement = member.Element("ManufacturingGUID");
                string guids = tempElement != null ? tempElement.Value : string.Empty;
                memberAssembly.SetAttribute<string>(ManufacturingGUIDAttributeKey, guids);

                // ActualLength is stored under the Length key, not the Actual Length key. The
                // value is in inches scaled by 25.4, for example "240" becomes 6096 mm.
                tempElement = member.Element("ActualLength");
                string temp = tempElement != null ? tempElement.Value : string.Empty;
                Length length = (string.IsNullOrEmpty(temp) ? 0 : Convert.ToDouble(temp) * 25.4);
                memberAssembly.SetAttribute<Length>(LengthAttributeKey, length);

                tempElement = member.Element("DetailLength");
                temp = tempElement != null ? tempElement.Value : string.Empty;
                length = (string.IsNullOrEmpty(temp) ? 0 : Convert.ToDouble(temp) * 25.4);
                memberAssembly.SetAttribute<Length>(DetailLengthAttributeKey, length);

                tempElement = member.Element("MemberNumber");
                temp = tempElement != null ? tempElement.Value : string.Empty;
                memberAssembly.SetAttribute<string>(MemberNumberAttributeKey, temp);

                tempElement = member.Element("MemberType");
                temp = tempElement != null ? tempElement.Value : string.Empty;
                memberAssembly.SetAttribute<string>(MemberTypeAttributeKey, temp);

                tempElement = member.Element(DescriptionAttributeKey);
                temp = tempElement != null ? tempElement.Value : string.Empty;
                memberAssembly.SetAttribute<string>(DescriptionAttributeKey, temp);

                tempElement = member.Element(SequenceAttributeKey);
                temp = tempElement != null ? tempElement.Value : string.Empty;
                memberAssembly.SetAttribute<string>(SequenceAttributeKey, temp);

                tempElement = member.Element(ZoneAttributeKey);
                temp = tempElement != null ? tempElement.Value : string.Empty;
                memberAssembly.SetAttribute<string>(ZoneAttributeKey, temp);

                // Status and properties are written before submaterials because
                // ProcessSubMaterials copies Sequence and Zone from this assembly and falls back
                // to its Detail Length.
                ProcessMemberStatus(member.Element("MemberStatus"), memberAssembly);

                ProcessMemberProperties(member.Element("MemberProperties"), memberAssembly);

                // Descendants finds Submaterial, Bolt and Weld elements at any depth under this
                // member. Bolts and welds are matched to entities only by GUID and are not added
                // to the assembly.
                ProcessSubMaterials(member.Descendants("Submaterial"), memberAssembly, member);

                ProcessBolts(member.Descendants("Bolt"));

                ProcessWelds(member.Descendants("Weld"));

                count++;

                if (count % progressInterval == 0)
                {
                    mBackgroundWorker.ReportProgress(progress++, TALLENEX.Shared.StruCad.StruCadSystemStrings.ProcessingAttributesCaption);
                }
            }
        }

        /// <summary>
        /// Runs the six fixed readers, each of which does nothing when its element is absent. When
        /// custom properties are enabled, every child other than the five standard group names is
        /// also passed to ProcessUserDefinedProperties.
        /// </summary>
        private void ProcessMemberProperties(XElement propertiesElement, Assembly memberAssembly)
        {
            if (propertiesElement != null)
            {
                ProcessEngineerProperties(propertiesElement.Element("Engineer"), memberAssembly);

                ProcessDetailerProperties(propertiesElement.Element("Detailer"), memberAssembly);

                ProcessFabricatorProperties(propertiesElement.Element("Fabricator"), memberAssembly);

                ProcessErectorProperties(propertiesElement.Element("Erector"), memberAssembly);

                ProcessTasksProperties(propertiesElement.Element("Tasks"), memberAssembly);

                ProcessOtherProperties(propertiesElement.Element("Other"), memberAssembly);

                if (mLoadUserProperties)
                {
                    // "Other" is absent from this list, so its children go through
                    // ProcessOtherProperties and, when custom properties are enabled, through
                    // ProcessUserDefinedProperties as well.
                    var defaultProperties = new List<XName> { "Engineer", "Detailer", "Fabricator", "Erector", "Tasks" };
                    foreach (var element in propertiesElement.Elements())
                    {
                        if (!defaultProperties.Contains(element.Name))
                        {
                            ProcessUserDefinedProperties(element, memberAssembly);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the Engineer group onto the assembly. Flags use bool.Parse, which accepts only
        /// "true" or "false" (any case) and throws on anything else, including an empty element.
        /// Missing elements become false or an empty string, and dates are written only when
        /// DateTime.TryParse succeeds.
        /// </summary>
        private void ProcessEngineerProperties(XElement engineerElement, Assembly memberAssembly)
        {
            if (engineerElement == null)
                return;

            XElement element = engineerElement.Element("RequestVerifySectionSize");
            bool val = element != null ? bool.Parse(element.Value) : false;
            memberAssembly.SetAttribute<bool>(VerifySectionSizeAttributeKey, val);

            element = engineerElement.Element("RequestVerifyGrade");
            val = element != null ? bool.Parse(element.Value) : false;
            memberAssembly.SetAttribute<bool>(VerifyGradeAttributeKey, val);

            element = engineerElement.Element("RequestVerifyLength");
            val = element != null ? bool.Parse(element.Value) : false;
            memberAssembly.SetAttribute<bool>(VerifyLengthAttributeKey, val);

            element = engineerElement.Element("RequestVerifyMemberPosition");
            val = element != null ? bool.Parse(element.Value) : false;
            memberAssembly.SetAttribute<bool>(VerifyMemberAttributeKey, val);

            element = engineerElement.Element("RequestVerifyCamber");
            val = element != null ? bool.Parse(element.Value) : false;
            memberAssembly.SetAttribute<bool>(VerifyCamberAttributeKey, val);

            element = engineerElement.Element("RequestEngineerVerify");
            val = element != null ? bool.Parse(element.Value) : false;
            memberAssembly.SetAttribute<bool>(EngineerVerifyAttributeKey, val);

            // Text fields are written even when their element is missing, as empty strings, so
            // importing always overwrites these attributes.
            element = engineerElement.Element("UserComment1");
            string str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(CommentOneAttributeKey, str);

            element = engineerElement.Element("UserComment2");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(CommentTwoAttributeKey, str);

            element = engineerElement.Element("UserComment3");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(CommentThreeAttributeKey, str);

            element = engineerElement.Element("RequestVerifyLeftConnMaterial");
            val = element != null ? bool.Parse(element.Value) : false;
            memberAssembly.SetAttribute<bool>(VerifyLeftConnMaterialAttributeKey, val);

            element = engineerElement.Element("RequestVerifyLeftLoad");
            val = element != null ? bool.Parse(element.Value) : false;
            memberAssembly.SetAttribute<bool>(VerifyLeftLoadAttributeKey, val);

            element = engineerElement.Element("RequestVerifyLeftConnConfig");
            val = element != null ? bool.Parse(element.Value) : false;
            memberAssembly.SetAttribute<bool>(VerifyLeftConnConfigAttributeKey, val);

            element = engineerElement.Element("TieForcesLeft");
            val = element != null ? bool.Parse(element.Value) : false;
            memberAssembly.SetAttribute<bool>(TieForcesLeftAttributeKey, val);

            element = engineerElement.Element("RequestVerifyRightConnMaterial");
            val = element != null ? bool.Parse(element.Value) : false;
            memberAssembly.SetAttribute<bool>(VerifyRightConnMaterialAttributeKey, val);

            element = engineerElement.Element("RequestVerifyRightLoad");
            val = element != null ? bool.Parse(element.Value) : false;
            memberAssembly.SetAttribute<bool>(VerifyRightLoadAttributeKey, val);

            element = engineerElement.Element("RequestVerifyRightConnConfig");
            val = element != null ? bool.Parse(element.Value) : false;
            memberAssembly.SetAttribute<bool>(VerifyRightConnConfigAttributeKey, val);

            element = engineerElement.Element("TieForcesRight");
            val = element != null ? bool.Parse(element.Value) : false;
            memberAssembly.SetAttribute<bool>(TieForcesRightAttributeKey, val);

            element = engineerElement.Element("SketchLeft");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(SketchLeftAttributeKey, str);

            element = engineerElement.Element("SketchRight");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(SketchRightAttributeKey, str);

            element = engineerElement.Element("SketchGeneral");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(SketchGeneralAttributeKey, str);

            element = engineerElement.Element("EngineerVerifiedSectionSize");
            val = element != null ? bool.Parse(element.Value) : false;
            memberAssembly.SetAttribute<bool>(VerifiedSectionSizeAttributeKey, val);

            element = engineerElement.Element("EngineerVerifiedGrade");
            val = element != null ? bool.Parse(element.Value) : false;
            memberAssembly.SetAttribute<bool>(VerifiedGradeAttributeKey, val);

            element = engineerElement.Element("EngineerVerifiedLength");
            val = element != null ? bool.Parse(element.Value) : false;
            memberAssembly.SetAttribute<bool>(VerifiedLengthAttributeKey, val);

            element = engineerElement.Element("EngineerVerifiedLeftConn");
            val = element != null ? bool.Parse(element.Value) : false;
            memberAssembly.SetAttribute<bool>(VerifiedLeftConnAttributeKey, val);

            element = engineerElement.Element("EngineerVerifiedLeftComments");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(VerifiedLeftCommentsAttributeKey, str);

            element = engineerElement.Element("EngineerVerifiedRightConn");
            val = element != null ? bool.Parse(element.Value) : false;
            memberAssembly.SetAttribute<bool>(VerifiedRightConnAttributeKey, val);

            element = engineerElement.Element("EngineerVerifiedRightComments");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(VerifiedRightCommentsAttributeKey, str);

            element = engineerElement.Element("EngineerVerifiedBothConns");
            val = element != null ? bool.Parse(element.Value) : false;
            memberAssembly.SetAttribute<bool>(VerifiedBothConnsAttributeKey, val);

            element = engineerElement.Element("EngineerVerifiedSpecial");
            val = element != null ? bool.Parse(element.Value) : false;
            memberAssembly.SetAttribute<bool>(VerifiedSpecialAttributeKey, val);

            // The XML element name here uses an underscore suffix while the attribute key uses
            // spaces, so the two names cannot be derived from each other.
            element = engineerElement.Element("EngineerVerifiedSpecial_comments");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(VerifiedSpecialCommentsAttributeKey, str);

            element = engineerElement.Element("EngineerVerifiedMemberReady");
            val = element != null ? bool.Parse(element.Value) : false;
            memberAssembly.SetAttribute<bool>(VerifiedMemberReadyAttributeKey, val);

            element = engineerElement.Element("ApprovedBy");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(ApprovedByAttributeKey, str);

            // A missing or unparseable date leaves the attribute unset instead of writing
            // DateTime's default value. The pre-initialised dt is overwritten by TryParse in every
            // case.
            element = engineerElement.Element("ApprovedByDate");
            DateTime dt = new DateTime();
            if (element != null && DateTime.TryParse(element.Value, out dt))
            {
                memberAssembly.SetAttribute<DateTime>(ApprovedByDateAttributeKey, dt);
            }

            element = engineerElement.Element("ENG_Comment");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(EngCommentAttributeKey, str);

            element = engineerElement.Element("ApprovalDepartment");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(ApprovalDepartmentAttributeKey, str);

            element = engineerElement.Element("ReApprovalBy");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(ReApprovalByAttributeKey, str);

            // The element ReApprovalByDate is stored under the key "ReApproval Date".
            element = engineerElement.Element("ReApprovalByDate");
            dt = new DateTime();
            if (element != null && DateTime.TryParse(element.Value, out dt))
            {
                memberAssembly.SetAttribute<DateTime>(ReApprovalDateAttributeKey, dt);
            }

            element = engineerElement.Element("ReApprovalDepartment");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(ReApprovalDepartmentAttributeKey, str);
        }

        /// <summary>
        /// Copies the Detailer group: checker names as strings, dates only when they parse, and
        /// five flags through bool.Parse, which throws on anything other than true or false.
        /// </summary>
        private void ProcessDetailerProperties(XElement detailerElement, Assembly memberAssembly)
        {
            if (detailerElement == null)
                return;

            XElement element = detailerElement.Element("InputBy");
            string str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(InputByAttributeKey, str);

            element = detailerElement.Element("InputDate");
            DateTime dt = new DateTime();
            if (element != null && DateTime.TryParse(element.Value, out dt))
            {
                memberAssembly.SetAttribute<DateTime>(InputDateAttributeKey, dt);
            }

            element = detailerElement.Element("ModelCheckedBy");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(ModelCheckedByAttributeKey, str);

            element = detailerElement.Element("ModelCheckDate");
            dt = new DateTime();
            if (element != null && DateTime.TryParse(element.Value, out dt))
            {
                memberAssembly.SetAttribute<DateTime>(ModelCheckDateAttributeKey, dt);
            }

            element = detailerElement.Element("DetailedBy");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(DetailedByAttributeKey, str);

            element = detailerElement.Element("DetailedDate");
            dt = new DateTime();
            if (element != null && DateTime.TryParse(element.Value, out dt))
            {
                memberAssembly.SetAttribute<DateTime>(DetailedDateAttributeKey, dt);
            }

            element = detailerElement.Element("DetailCheckedBy");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(DetailCheckedByAttributeKey, str);

            element = detailerElement.Element("DetailCheckedDate");
            dt = new DateTime();
            if (element != null && DateTime.TryParse(element.Value, out dt))
            {
                memberAssembly.SetAttribute<DateTime>(DetailCheckedDateAttributeKey, dt);
            }

            element = detailerElement.Element("BackCheckedBy");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(BackCheckedByAttributeKey, str);

            element = detailerElement.Element("BackCheckedDate");
            dt = new DateTime();
            if (element != null && DateTime.TryParse(element.Value, out dt))
            {
                memberAssembly.SetAttribute<DateTime>(BackCheckedDateAttributeKey, dt);
            }

            element = detailerElement.Element("DetailFinalCheckBy");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(DetailFinalCheckByAttributeKey, str);

            element = detailerElement.Element("DetailFinalCheckDate");
            dt = new DateTime();
            if (element != null && DateTime.TryParse(element.Value, out dt))
            {
                memberAssembly.SetAttribute<DateTime>(DetailFinalCheckDateAttributeKey, dt);
            }

            // The element names for these two flags are the attribute key strings themselves,
            // "Fireproofed" and "Painted", so renaming those constants changes the XML names read.
            element = detailerElement.Element(FireproofedAttributeKey);
            bool val = element != null ? bool.Parse(element.Value) : false;
            memberAssembly.SetAttribute<bool>(FireproofedAttributeKey, val);

            element = detailerElement.Element(PaintedAttributeKey);
            val = element != null ? bool.Parse(element.Value) : false;
            memberAssembly.SetAttribute<bool>(PaintedAttributeKey, val);

            // The lower-case element "aess" feeds the attribute "Architecturally Exposed
            // Structural Steel".
            element = detailerElement.Element("aess");
            val = element != null ? bool.Parse(element.Value) : false;
            memberAssembly.SetAttribute<bool>(AessAttributeKey, val);

            element = detailerElement.Element("BeamPent");
            val = element != null ? bool.Parse(element.Value) : false;
            memberAssembly.SetAttribute<bool>(BeamPentAttributeKey, val);

            element = detailerElement.Element("SpecialCutWeld");
            val = element != null ? bool.Parse(element.Value) : false;
            memberAssembly.SetAttribute<bool>(SpecialCutWeldAttributeKey, val);

            element = detailerElement.Element("RevisionCheckedBy_1");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(RevisionCheckedByOneAttributeKey, str);

            element = detailerElement.Element("RevisionCheckedDate_1");
            dt = new DateTime();
            if (element != null && DateTime.TryParse(element.Value, out dt))
            {
                memberAssembly.SetAttribute<DateTime>(RevisionCheckedDateOneAttributeKey, dt);
            }

            element = detailerElement.Element("RevisionCheckedBy_2");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(RevisionCheckedByTwoAttributeKey, str);

            element = detailerElement.Element("RevisionCheckedDate_2");
            dt = new DateTime();
            if (element != null && DateTime.TryParse(element.Value, out dt))
            {
                memberAssembly.SetAttribute<DateTime>(RevisionCheckedDateTwoAttributeKey, dt);
            }

            element = detailerElement.Element("RevisionCheckedBy_3");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(RevisionCheckedByThreeAttributeKey, str);

            element = detailerElement.Element("RevisionCheckedDate_3");
            dt = new DateTime();
            if (element != null && DateTime.TryParse(element.Value, out dt))
            {
                memberAssembly.SetAttribute<DateTime>(RevisionCheckedDateThreeAttributeKey, dt);
            }
        }

        /// <summary>
        /// Copies the Fabricator group: text fields as strings, dates only when DateTime.TryParse
        /// succeeds, and the cost code price as a double.
        /// </summary>
        private void ProcessFabricatorProperties(XElement fabricatorElement, Assembly memberAssembly)
        {
            if (fabricatorElement != null)
            {
                XElement element = fabricatorElement.Element("ShopSequence");
                string str = element != null ? element.Value : string.Empty;
                memberAssembly.SetAttribute<string>(ShopSequenceAttributeKey, str);

                element = fabricatorElement.Element("LotName");
                str = element != null ? element.Value : string.Empty;
                memberAssembly.SetAttribute<string>(LotNameAttributeKey, str);

                element = fabricatorElement.Element("LoadNumber");
                str = element != null ? element.Value : string.Empty;
                memberAssembly.SetAttribute<string>(LoadNumberAttributeKey, str);

                element = fabricatorElement.Element("LoadStatus");
                str = element != null ? element.Value : string.Empty;
                memberAssembly.SetAttribute<string>(LoadStatusAttributeKey, str);

                element = fabricatorElement.Element("BatchNumber");
                str = element != null ? element.Value : string.Empty;
                memberAssembly.SetAttribute<string>(BatchNumberAttributeKey, str);

                element = fabricatorElement.Element("PackageNumber");
                str = element != null ? element.Value : string.Empty;
                memberAssembly.SetAttribute<string>(PackageNumberAttributeKey, str);

                element = fabricatorElement.Element("HeatCertNumber");
                str = element != null ? element.Value : string.Empty;
                memberAssembly.SetAttribute<string>(HeatCertNumberAttributeKey, str);

                element = fabricatorElement.Element("StockStatus");
                str = element != null ? element.Value : string.Empty;
                memberAssembly.SetAttribute<string>(StockStatusAttributeKey, str);

                element = fabricatorElement.Element("PONumber");
                str = element != null ? element.Value : string.Empty;
                memberAssembly.SetAttribute<string>(PONumberAttributeKey, str);

                element = fabricatorElement.Element("Vendor");
                str = element != null ? element.Value : string.Empty;
                memberAssembly.SetAttribute<string>(VendorAttributeKey, str);

                element = fabricatorElement.Element("DateDue");
                DateTime dt = new DateTime();
                if (element != null && DateTime.TryParse(element.Value, out dt))
                {
                    memberAssembly.SetAttribute<DateTime>(DateDueAttributeKey, dt);
                }

                element = fabricatorElement.Element("DateReceived");
                dt = new DateTime();
                if (element != null && DateTime.TryParse(element.Value, out dt))
                {
                    memberAssembly.SetAttribute<DateTime>(DateReceivedAttributeKey, dt);
                }

                element = fabricatorElement.Element("NestId");
                str = element != null ? element.Value : string.Empty;
                memberAssembly.SetAttribute<string>(NestIdAttributeKey, str);

                element = fabricatorElement.Element("NestName");
                str = element != null ? element.Value : string.Empty;
                memberAssembly.SetAttribute<string>(NestNameAttributeKey, str);

                element = fabricatorElement.Element("NestStatus");
                str = element != null ? element.Value : string.Empty;
                memberAssembly.SetAttribute<string>(NestStatusAttributeKey, str);

                element = fabricatorElement.Element("InstanceStatus");
                str = element != null ? element.Value : string.Empty;
                memberAssembly.SetAttribute<string>(InstanceStatusAttributeKey, str);

                element = fabricatorElement.Element("BarcodeId");
                str = element != null ? element.Value : string.Empty;
                memberAssembly.SetAttribute<string>(BarcodeIdAttributeKey, str);

                element = fabricatorElement.Element("CostCodeReference");
                str = element != null ? element.Value : string.Empty;
                memberAssembly.SetAttribute<string>(CostCodeReferenceAttributeKey, str);

                element = fabricatorElement.Element("CostCodeDescription");
                str = element != null ? element.Value : string.Empty;
                memberAssembly.SetAttribute<string>(CostCodeDescriptionAttributeKey, str);

                element = fabricatorElement.Element("CostCodePrice");
                // double.Parse uses the current culture and throws on an empty or non-numeric
                // element. Only a missing element gives 0.
                double dbl = element != null ? double.Parse(element.Value) : 0;
                memberAssembly.SetAttribute<double>(CostCodePriceAttributeKey, dbl);

                element = fabricatorElement.Element("StationCode");
                str = element != null ? element.Value : string.Empty;
                memberAssembly.SetAttribute<string>(StationCodeAttributeKey, str);

                element = fabricatorElement.Element("StationName");
                str = element != null ? element.Value : string.Empty;
                memberAssembly.SetAttribute<string>(StationNameAttributeKey, str);

                element = fabricatorElement.Element("SentToGalv");
                dt = new DateTime();
                if (element != null && DateTime.TryParse(element.Value, out dt))
                {
                    memberAssembly.SetAttribute<DateTime>(SentToGalvAttributeKey, dt);
                }

                // The element is spelled GalvanizedDate, while the attribute key is spelled
                // "Galvanised Date".
                element = fabricatorElement.Element("GalvanizedDate");
                dt = new DateTime();
                if (element != null && DateTime.TryParse(element.Value, out dt))
                {
                    memberAssembly.SetAttribute<DateTime>(GalvanisedDateAttributeKey, dt);
                }

                element = fabricatorElement.Element("ReceivedFromGalv");
                dt = new DateTime();
                if (element != null && DateTime.TryParse(element.Value, out dt))
                {
                    memberAssembly.SetAttribute<DateTime>(ReceivedFromGalvAttributeKey, dt);
                }
            }
        }

        /// <summary>
        /// Copies the Erector group. The three date fields are written only when they parse, the
        /// two flags use bool.Parse, and location fields such as latitude and longitude are kept as
        /// text.
        /// </summary>
        private void ProcessErectorProperties(XElement erectorElement, Assembly memberAssembly)
        {
            if (erectorElement == null)
                return;

            XElement element = erectorElement.Element("RejectedByErector");
            DateTime dt = new DateTime();
            if (element != null && DateTime.TryParse(element.Value, out dt))
            {
                memberAssembly.SetAttribute<DateTime>(RejectedByErectorAttributeKey, dt);
            }

            element = erectorElement.Element("RejectedBy");
            string str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(RejectedByAttributeKey, str);

            element = erectorElement.Element("ReasonRejected");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(ReasonRejectedAttributeKey, str);

            element = erectorElement.Element("ErectorMemberPlaced");
            dt = new DateTime();
            if (element != null && DateTime.TryParse(element.Value, out dt))
            {
                memberAssembly.SetAttribute<DateTime>(ErectorMemberPlacedAttributeKey, dt);
            }

            element = erectorElement.Element("ErectionBolted");
            dt = new DateTime();
            if (element != null && DateTime.TryParse(element.Value, out dt))
            {
                memberAssembly.SetAttribute<DateTime>(ErectionBoltedAttributeKey, dt);
            }

            element = erectorElement.Element("ErectionWelded");
            dt = new DateTime();
            if (element != null && DateTime.TryParse(element.Value, out dt))
            {
                memberAssembly.SetAttribute<DateTime>(ErectionWeldedAttributeKey, dt);
            }

            element = erectorElement.Element("ErectorNonSteelSupported");
            bool val = element != null ? bool.Parse(element.Value) : false;
            memberAssembly.SetAttribute<bool>(ErectorNonSteelSupportedAttributeKey, val);

            element = erectorElement.Element("ErectorAvailable");
            val = element != null ? bool.Parse(element.Value) : false;
            memberAssembly.SetAttribute<bool>(ErectorAvailableAttributeKey, val);

            element = erectorElement.Element("ErectorSequences");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(ErectorSequencesAttributeKey, str);

            element = erectorElement.Element("ErectorOrder");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(ErectorOrderAttributeKey, str);

            element = erectorElement.Element("ErectorCity");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(ErectorCityAttributeKey, str);

            element = erectorElement.Element("ErectorLatitude");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(ErectorLatitudeAttributeKey, str);

            element = erectorElement.Element("ErectorLongitude");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(ErectorLongitudeAttributeKey, str);
        }

        /// <summary>
        /// Copies up to five task names. Each missing element becomes an empty string.
        /// </summary>
        private void ProcessTasksProperties(XElement tasksElement, Assembly memberAssembly)
        {
            if (tasksElement == null)
                return;

            XElement element = tasksElement.Element("IFCTaskName_1");
            string str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(IFCTaskNameOneAttributeKey, str);

            element = tasksElement.Element("IFCTaskName_2");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(IFCTaskNameTwoAttributeKey, str);

            element = tasksElement.Element("IFCTaskName_3");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(IFCTaskNameThreeAttributeKey, str);

            element = tasksElement.Element("IFCTaskName_4");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(IFCTaskNameFourAttributeKey, str);

            element = tasksElement.Element("IFCTaskName_5");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(IFCTaskNameFiveAttributeKey, str);
        }

        /// <summary>
        /// Imports every child of Other as an attribute named after the element's local name. When
        /// no definition with that name exists yet, the first value seen decides the type for all
        /// later members. For example, a first value of "12.5" creates a float definition, and a
        /// later "abc" is then stored as the raw string under that float definition.
        /// </summary>
        private void ProcessOtherProperties(XElement otherElement, Assembly memberAssembly)
        {
            if (otherElement != null)
            {
                foreach (var element in otherElement.Elements())
                {
                    string name = element.Name.LocalName;
                    string value = element.Value;

                    DateTime tempDate = new DateTime();
                    bool tempBool = false;
                    float tempFloat = 0f;

                    // Definitions are looked up by name, so one created for an earlier member is
                    // reused rather than recreated.
                    AttributeDefinition ad = mIfcModel.GetAttributeDefinitionByName(name);
                    if (ad == null)
                    {
                        Type type = null;
                        // Inference order matters. Anything float.TryParse accepts becomes float,
                        // so "1" is a float, not a bool. Only exact "True" or "False" become bool;
                        // lower-case "true" falls through to the date test and then to string.
                        // "**NOT SET**" is typed as DateTime even though it does not parse as a
                        // date.
                        if (float.TryParse(value, out tempFloat))
                        {
                            type = typeof(float);
                        }
                        else if ((value == "True" || value == "False") && bool.TryParse(value, out tempBool))
                        {
                            type = typeof(bool);
                        }
                        else if (value == "**NOT SET**" || DateTime.TryParse(value, out tempDate))
                        {
                            type = typeof(DateTime);
                        }
                        else
                        {
                            type = typeof(string);
                        }

                        ad = mIfcModel.AddUserAttributeDefinition(name, type);
                    }

                    // When the value does not convert to the definition's type, the original
                    // string is stored instead. A "**NOT SET**" value under a DateTime definition
                    // therefore stays a string.
                    object temp = value;
                    if (ad.DataType == typeof(float) && float.TryParse(value, out tempFloat))
                    {
                        temp = tempFloat;
                    }
                    else if (ad.DataType == typeof(bool) && bool.TryParse(value, out tempBool))
                    {
                        temp = tempBool;
                    }
                    else if (ad.DataType == typeof(DateTime) && DateTime.TryParse(value, out tempDate))
                    {
                        temp = tempDate;
                    }

                    memberAssembly.Attributes.Add(ad, temp);
                }
            }
        }

        /// <summary>
        /// Writes one custom property group using the names and types chosen in the dialog.
        /// Lengths, areas, volumes and masses are read in inches, square inches, cubic inches and
        /// pounds and scaled by 25.4, 645.16 (25.4²), 16387.064 (25.4³) and 0.45359237
        /// respectively. For example, "2" as a Length becomes 50.8 mm.
        /// </summary>
        private void ProcessUserDefinedProperties(XElement userDefinedElement, Assembly memberAssembly)
        {
            if (userDefinedElement == null)
                return;
            foreach (var element in userDefinedElement.Elements())
            {
                // Lookup uses the full element name, which is the same form the dialog rows were
                // built from with XName.ToString.
                var attId = mUserProperties[element.Name.ToString()];
                if (attId != null)
                {
                    var ad = attId.Item1;
                    object value = null;
                    // Types outside the listed ones leave value null, and the check after the
                    // chain then skips the write. The Convert calls use the current culture and
                    // throw on text they cannot convert.
                    if (element.Value != null)
                    {
                        if (attId.Item2 == typeof(string))
                            value = Convert.ToString(element.Value);
                        else if (attId.Item2 == typeof(bool))
                            value = Convert.ToBoolean(element.Value);
                        else if (attId.Item2 == typeof(int))
                            value = Convert.ToInt32(element.Value);
                        else if (attId.Item2 == typeof(Length))
                            value = (Length)(Convert.ToDouble(element.Value) * 25.4);
                        else if (attId.Item2 == typeof(Area))
                            value = (Area)(Convert.ToDouble(element.Value) * 645.16);
                        else if (attId.Item2 == typeof(Volume))
                            value = (Volume)(Convert.ToDouble(element.Value) * 16387.064);
                        else if (attId.Item2 == typeof(Mass))
                            value = (Mass)(Convert.ToDouble(element.Value) * 0.45359237);
                        else if (attId.Item2 == typeof(DateTime))
                            value = Convert.ToDateTime(element.Value);
                        else if (attId.Item2 == typeof(float))
                            value = Convert.ToSingle(element.Value);
                    }
                    // The attribute is addressed by the user-chosen name held in Item1, which was
                    // registered through AddAttributeDefinition when the dialog closed.
                    if (value != null)
                        memberAssembly.SetAttribute<object>(ad, value);
                }
            }
        }

        /// <summary>
        /// Copies MemberStatus text fields, writing an empty string when an element is missing.
        /// Each status date is set only when DateTime.TryParse accepts it.
        /// </summary>
        private void ProcessMemberStatus(XElement memberStatus, Assembly memberAssembly)
        {
            if (memberStatus == null)
                return;

            XElement element = memberStatus.Element("RevisionLevel");
            string str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(RevisionLevelAttributeKey, str);

            element = memberStatus.Element("IsExisting");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(IsExistingAttributeKey, str);

            element = memberStatus.Element("MemberDescription");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(MemberDescriptionAttributeKey, str);

            element = memberStatus.Element("MemberCategory");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(MemberCategoryAttributeKey, str);

            element = memberStatus.Element("HoldStatus");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(HoldStatusAttributeKey, str);

            element = memberStatus.Element("DateHeld");
            DateTime dt = new DateTime();
            if (element != null && DateTime.TryParse(element.Value, out dt))
            {
                memberAssembly.SetAttribute<DateTime>(DateHeldAttributeKey, dt);
            }

            element = memberStatus.Element("ReasonForHold");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(ReasonForHoldAttributeKey, str);

            element = memberStatus.Element("SubmittedForApproval");
            dt = new DateTime();
            if (element != null && DateTime.TryParse(element.Value, out dt))
            {
                memberAssembly.SetAttribute<DateTime>(SubmittedForApprovalAttributeKey, dt);
            }

            element = memberStatus.Element("ReceivedFromApproval");
            dt = new DateTime();
            if (element != null && DateTime.TryParse(element.Value, out dt))
            {
                memberAssembly.SetAttribute<DateTime>(ReceivedFromApprovalAttributeKey, dt);
            }

            element = memberStatus.Element("ApprovalStatus");
            str = element != null ? element.Value : string.Empty;
            memberAssembly.SetAttribute<string>(ApprovalStatusAttributeKey, str);

            element = memberStatus.Element("ProjectedFabricationComplete");
            dt = new DateTime();
            if (element != null && DateTime.TryParse(element.Value, out dt))
            {
                memberAssembly.SetAttribute<DateTime>(ProjectedFabricationCompleteAttributeKey, dt);
            }

            element = memberStatus.Element("ReleasedForFabrication");
            dt = new DateTime();
            if (element != null && DateTime.TryParse(element.Value, out dt))
            {
                memberAssembly.SetAttribute<DateTime>(ReleasedForFabricationAttributeKey, dt);
            }

            element = memberStatus.Element("FabricationComplete");
            dt = new DateTime();
            if (element != null && DateTime.TryParse(element.Value, out dt))
            {
                memberAssembly.SetAttribute<DateTime>(FabricationCompleteAttributeKey, dt);
            }

            element = memberStatus.Element("ProjectedShippedDate");
            dt = new DateTime();
            if (element != null && DateTime.TryParse(element.Value, out dt))
            {
                memberAssembly.SetAttribute<DateTime>(ProjectedShippedDateAttributeKey, dt);
            }

            element = memberStatus.Element("ActualShipDate");
            dt = new DateTime();
            if (element != null && DateTime.TryParse(element.Value, out dt))
            {
                memberAssembly.SetAttribute<DateTime>(ActualShipDateAttributeKey, dt);
            }

            element = memberStatus.Element("ReceivedOnJobSite");
            dt = new DateTime();
            if (element != null && DateTime.TryParse(element.Value, out dt))
            {
                memberAssembly.SetAttribute<DateTime>(ReceivedOnJobSiteAttributeKey, dt);
            }

            element = memberStatus.Element("Erected");
            dt = new DateTime();
            if (element != null && DateTime.TryParse(element.Value, out dt))
            {
                memberAssembly.SetAttribute<DateTime>(ErectedAttributeKey, dt);
            }
        }

        /// <summary>
        /// Creates one new assembly per GroupMember and makes it the parent of every existing
        /// assembly whose Manufacturing GUID matches the text of a MainMember or Member element in
        /// the group. The group assembly is added to the model only after its children are linked.
        /// </summary>
        private void ProcessGroupMembers(IEnumerable<XElement> groupmembers)
        {
            foreach (var groupmember in groupmembers)
            {
                var pieceMarkElement = groupmember.Element("Piecemark");
                string piecemark = pieceMarkElement != null ? pieceMarkElement.Value : string.Empty;

                if (piecemark != null)
                {
                    // The group assembly carries only its Piecemark, with no GUID or Manufacturing
                    // GUID. That means the GUID lookups below never match it or any other group.
                    Assembly memberAssembly = new Assembly(mIfcModel);
                    memberAssembly.SetAttribute<string>(PiecemarkAttributeKey, piecemark);

                    var mainMembers = groupmember.Descendants("MainMember");

                    // The text of each MainMember element is treated as a Manufacturing GUID.
                    // Comparison trims both sides, so " abc " matches "abc".
                    foreach (string guid in (
                         from item in mainMembers
                         select item != null ? item.Value : string.Empty) ?? Enumerable.Empty<string>())
                    {
                        if (guid != null)
                        {
                            object val;
                            // Each GUID scans every assembly in the model and takes the first
                            // match. The work grows with the number of group references times the
                            // number of assemblies.
                            Assembly member = mIfcModel.Assemblies.Where(a => a.GetAttribute<object>(ManufacturingGUIDAttributeKey, out val) && val.ToString().Trim() == guid.Trim()).FirstOrDefault();
                            if (member != null)
                            {
                                member.ParentAssembly = memberAssembly;
                            }
                        }
                    }

                    // Member elements inside the group are handled like MainMember ones. A member
                    // referenced by several groups ends with the parent from the last group
                    // processed.
                    var members = groupmember.Descendants("Member");

                    foreach (string guid in (
                        from item in members
                        select item != null ? item.Value : string.Empty) ?? Enumerable.Empty<string>())
                    {
                        if (guid != null)
                        {
                            object val;
                            Assembly member = mIfcModel.Assemblies.Where(a => a.GetAttribute<object>(ManufacturingGUIDAttributeKey, out val) && val.ToString().Trim() == guid.Trim()).FirstOrDefault();
                            if (member != null)
                            {
                                member.ParentAssembly = memberAssembly;
                            }
                        }
                    }

                    mIfcModel.AddAssembly(memberAssembly);
                }
            }
        }

        /// <summary>
        /// Enriches each submaterial's IFC entity, found by GUID, with SDS2 fields. Lengths, widths
        /// and thicknesses are converted from inches, area from square inches and weight from
        /// pounds. The entity then inherits the member's Sequence and Zone and is added to the
        /// member assembly if it is not already in it.
        /// </summary>
        private void ProcessSubMaterials(IEnumerable<XElement> subMaterials, Assembly memberAssembly, XElement memberElement)
        {
            foreach (var subMaterial in subMaterials)
            {
                XElement tempElement = subMaterial.Element("IfcGUID");
                string guid = tempElement != null ? tempElement.Value : string.Empty;
                // Submaterials whose IfcGUID matches no IFC entity are skipped silently, and they
                // never join the assembly.
                if (mGuidEntityMap.ContainsKey(guid))
                {
                    Entity entity = mGuidEntityMap[guid];

                    entity.SetAttribute<string>(IfcGUIDAttributeKey, guid);

                    tempElement = subMaterial.Element("Piecemark");
                    string piecemark = tempElement != null ? tempElement.Value : string.Empty;
                    entity.SetAttribute<string>(PiecemarkAttributeKey, piecemark);

                    tempElement = subMaterial.Element("Main");
                    // bool.Parse throws on anything other than true or false. A missing Main
                    // element counts as not main.
                    bool mainBool = tempElement != null ? bool.Parse(tempElement.Value) : false;
                    entity.SetAttribute<bool>(MainAttributeKey, mainBool);

                    tempElement = subMaterial.Element("ManufacturingGUID");
                    string guids = tempElement != null ? tempElement.Value : string.Empty;
                    entity.SetAttribute<string>(ManufacturingGUIDAttributeKey, guids);
                    // The Manufacturing GUID is both stored as an attribute and passed to
                    // SetInstanceID.
                    entity.SetInstanceID(guids);

                    tempElement = subMaterial.Element(DescriptionAttributeKey);
                    string temp = tempElement != null ? tempElement.Value : string.Empty;
                    entity.SetAttribute<string>(DescriptionAttributeKey, temp);

                    tempElement = subMaterial.Element(GradeAttributeKey);
                    temp = tempElement != null ? tempElement.Value : string.Empty;
                    entity.SetAttribute<string>(GradeAttributeKey, temp);

                    tempElement = subMaterial.Element(LengthAttributeKey);
                    temp = tempElement != null ? tempElement.Value : string.Empty;
                    Length length = (string.IsNullOrEmpty(temp) || temp == "inf" ? 0 : Convert.ToDouble(temp) * 25.4);
                    // A zero-length main submaterial takes the member's Detail Length, which is
                    // already in millimetres. ProcessMembers writes that value before calling this
                    // method.
                    if (length.Millimeters == 0 && memberAssembly != null && mainBool)
                    {
                        memberAssembly.GetAttribute<Length>(DetailLengthAttributeKey, out length);
                    }

                    entity.SetAttribute<Length>(LengthAttributeKey, length);

                    tempElement = subMaterial.Element(WidthAttributeKey);
                    temp = tempElement != null ? tempElement.Value : string.Empty;
                    length = (string.IsNullOrEmpty(temp) ? 0 : Convert.ToDouble(temp) * 25.4);
                    entity.SetAttribute<Length>(WidthAttributeKey, length);

                    tempElement = subMaterial.Element(ThicknessAttributeKey);
                    temp = tempElement != null ? tempElement.Value : string.Empty;
                    length = (string.IsNullOrEmpty(temp) ? 0 : Convert.ToDouble(temp) * 25.4);
                    entity.SetAttribute<Length>(ThicknessAttributeKey, length);

                    tempElement = subMaterial.Element("SurfaceArea");
                    temp = tempElement != null ? tempElement.Value : string.Empty;
                    // Square inches are scaled by 645.16 (25.4²), for example "10" becomes 6451.6
                    // mm².
                    Area area = (string.IsNullOrEmpty(temp) ? 0 : Convert.ToDouble(temp) * 645.16);
                    entity.SetAttribute<Area>(SurfaceAreaAttributeKey, area);

                    tempElement = subMaterial.Element(WeightAttributeKey);
                    temp = tempElement != null ? tempElement.Value : string.Empty;
                    // Pounds are scaled by 0.45359237, for example "100" becomes 45.359237.
                    Mass mass = (string.IsNullOrEmpty(temp) ? 0 : Convert.ToDouble(temp) * 0.45359237);
                    entity.SetAttribute<Mass>(WeightAttributeKey, mass);

                    tempElement = subMaterial.Element(FinishAttributeKey);
                    temp = tempElement != null ? tempElement.Value : string.Empty;
                    entity.SetAttribute<string>(FinishAttributeKey, temp);

                    tempElement = subMaterial.Element("MaterialType");
                    temp = tempElement != null ? tempElement.Value : string.Empty;
                    entity.SetAttribute<string>(MaterialTypeAttributeKey, temp);

                    // The AdvanceMill element is stored under the "Advanced BOM" key.
                    tempElement = subMaterial.Element("AdvanceMill");
                    temp = tempElement != null ? tempElement.Value : string.Empty;
                    entity.SetAttribute<string>(PrelimMarkAttributeKey, temp);

                    // With an assembly, Sequence and Zone are copied from it, and only when it has
                    // them. Without an assembly, they are read from the member element, with empty
                    // strings when the elements are missing.
                    if (memberAssembly != null)
                    {
                        if (memberAssembly.GetAttribute<string>(SequenceAttributeKey, out temp))
                        {
                            entity.SetAttribute<string>(SequenceAttributeKey, temp);
                        }

                        if (memberAssembly.GetAttribute<string>(ZoneAttributeKey, out temp))
                        {
                            entity.SetAttribute<string>(ZoneAttributeKey, temp);
                        }

                        // The Contains check keeps an entity from being added twice when it
                        // appears in more than one Submaterial element of the same member.
                        if (!memberAssembly.Entities.Contains(entity))
                        {
                            memberAssembly.AddEntity(entity);
                        }
                    }
                    else if (memberElement != null)
                    {
                        tempElement = memberElement.Element(SequenceAttributeKey);
                        temp = tempElement != null ? tempElement.Value : string.Empty;
                        entity.SetAttribute<string>(SequenceAttributeKey, temp);

                        tempElement = memberElement.Element(ZoneAttributeKey);
                        temp = tempElement != null ? tempElement.Value : string.Empty;
                        entity.SetAttribute<string>(ZoneAttributeKey, temp);
                    }
                }
            }
        }

        /// <summary>
        /// Enriches the IFC entity of each bolt found by GUID. The bolt's Type is stored under the
        /// Grade key. Length, diameter and grip are converted from inches, and FieldBolt becomes
        /// the Field flag.
        /// </summary>
        private void ProcessBolts(IEnumerable<XElement> bolts)
        {
            foreach (var bolt in bolts)
            {
                // Bolts and welds read "IfcGuid", while members and submaterials read "IfcGUID".
                // XML names are case-sensitive, so each spelling must match its source element.
                XElement tempElement = bolt.Element("IfcGuid");
                string guid = tempElement != null ? tempElement.Value : string.Empty;

                if (mGuidEntityMap.ContainsKey(guid))
                {
                    Entity entity = mGuidEntityMap[guid];

                    entity.SetAttribute<string>(IfcGUIDAttributeKey, guid);

                    tempElement = bolt.Element("ManufacturingGUID");
                    string guids = tempElement != null ? tempElement.Value : string.Empty;
                    entity.SetAttribute<string>(ManufacturingGUIDAttributeKey, guids);

                    tempElement = bolt.Element(TypeAttributeKey);
                    string temp = tempElement != null ? tempElement.Value : string.Empty;
                    entity.SetAttribute<string>(GradeAttributeKey, temp);

                    tempElement = bolt.Element(FinishAttributeKey);
                    temp = tempElement != null ? tempElement.Value : string.Empty;
                    entity.SetAttribute<string>(FinishAttributeKey, temp);

                    tempElement = bolt.Element(LengthAttributeKey);
                    temp = tempElement != null ? tempElement.Value : string.Empty;
                    Length length = (string.IsNullOrEmpty(temp) ? 0 : Convert.ToDouble(temp) * 25.4);
                    entity.SetAttribute<Length>(LengthAttributeKey, length);

                    tempElement = bolt.Element("Diameter");
                    temp = tempElement != null ? tempElement.Value : string.Empty;
                    length = (string.IsNullOrEmpty(temp) ? 0 : Convert.ToDouble(temp) * 25.4);
                    entity.SetAttribute<Length>(DiameterAttributeKey, length);

                    tempElement = bolt.Element(GripLengthAttributeKey);
                    temp = tempElement != null ? tempElement.Value : string.Empty;
                    length = (string.IsNullOrEmpty(temp) ? 0 : Convert.ToDouble(temp) * 25.4);
                    entity.SetAttribute<Length>(GripLengthAttributeKey, length);

                    // bool.Parse throws on anything other than true or false. A missing FieldBolt
                    // element counts as not a field bolt.
                    tempElement = bolt.Element("FieldBolt");
                    bool tempbool = tempElement != null ? bool.Parse(tempElement.Value) : false;
                    entity.SetAttribute<bool>(FieldAttributeKey, tempbool);
                }
            }
        }

        /// <summary>
        /// Enriches each weld's IFC entity in the same way as bolts: Type under Grade, size and
        /// length converted from inches, all-around and field flags, and the groove angle.
        /// </summary>
        private void ProcessWelds(IEnumerable<XElement> welds)
        {
            foreach (var weld in welds)
            {
                XElement tempElement = weld.Element("IfcGuid");
                string guid = tempElement != null ? tempElement.Value : string.Empty;

                if (mGuidEntityMap.ContainsKey(guid))
                {
                    Entity entity = mGuidEntityMap[guid];

                    entity.SetAttribute<string>(IfcGUIDAttributeKey, guid);

                    tempElement = weld.Element("ManufacturingGUID");
                    string guids = tempElement != null ? tempElement.Value : string.Empty;
                    entity.SetAttribute<string>(ManufacturingGUIDAttributeKey, guids);

                    tempElement = weld.Element(TypeAttributeKey);
                    string temp = tempElement != null ? tempElement.Value : string.Empty;
                    entity.SetAttribute<string>(GradeAttributeKey, temp);

                    // Weld size is converted from inches like the lengths, for example "0.25"
                    // becomes 6.35 mm.
                    tempElement = weld.Element(SizeAttributeKey);
                    temp = tempElement != null ? tempElement.Value : string.Empty;
                    Length length = (string.IsNullOrEmpty(temp) ? 0 : Convert.ToDouble(temp) * 25.4);
                    entity.SetAttribute<Length>(SizeAttributeKey, length);

                    tempElement = weld.Element(LengthAttributeKey);
                    temp = tempElement != null ? tempElement.Value : string.Empty;
                    length = (string.IsNullOrEmpty(temp) ? 0 : Convert.ToDouble(temp) * 25.4);
                    entity.SetAttribute<Length>(LengthAttributeKey, length);

                    tempElement = weld.Element("WeldAllAround");
                    bool tempbool = tempElement != null ? bool.Parse(tempElement.Value) : false;
                    entity.SetAttribute<bool>(AllAroundAttributeKey, tempbool);

                    tempElement = weld.Element("FieldWeld");
                    tempbool = tempElement != null ? bool.Parse(tempElement.Value) : false;
                    entity.SetAttribute<bool>(FieldAttributeKey, tempbool);

                    tempElement = weld.Element("GrooveAngle");
                    temp = tempElement != null ? tempElement.Value : string.Empty;
                    // The groove angle is stored as read, with no unit conversion, and an empty or
                    // missing value gives 0.
                    float groove = string.IsNullOrEmpty(temp) ? 0 : Convert.ToSingle(temp);
                    entity.SetAttribute<float>(GrooveAttributeKey, groove);
                }
            }
        }

        /// <summary>
        /// Scans five fixed subfolders for DXF, DWG and PDF files and registers them in the model's
        /// drawing container. Along the way it sets Drawing, Main Drawing and Drawing Number
        /// attributes by matching file names against the sheet, nested-drawing and piecemark maps.
        /// Gather sheets run before submaterial drawings, and detail sheets before detail drawings.
        /// The later pass in each pair fills only empty Drawing values, so the sheet file wins
        /// whenever both exist.
        /// </summary>
        private void AttachDrawings(string drawingDirectory, StruWalkerModel sdsTwoModel)
        {
            // attach Gather Sheet Drawings
            string gatherSheetDrawingDirectory = Path.Combine(drawingDirectory, "GatherSheetDrawings");
            if (Directory.Exists(gatherSheetDrawingDirectory))
            {
                // The file name without extension is treated as the gather sheet's drawing name.
                // Files with no entry in the gather-sheet map are neither linked nor registered.
                foreach (string filePath in GetMultipleFiles(gatherSheetDrawingDirectory, "*.dxf|*.dwg|*.pdf"))
                {
                    string piecemarkNoExtension = Path.GetFileNameWithoutExtension(filePath);
                    if (mPiecemarkGatherSheetMap.ContainsKey(piecemarkNoExtension))
                    {
                        HashSet<string> piecemarks = mPiecemarkGatherSheetMap[piecemarkNoExtension];
                        foreach (string entityPiecemark in piecemarks)
                        {
                            if (mPiecemarkEntityMap.ContainsKey(entityPiecemark))
                            {
                                // The value goes on each entity's Body. When the piecemark has a
                                // nested sheet, the value is the sheet name plus this file's
                                // extension, otherwise the file name. For example, with "p5"
                                // nested under "GS1" and the file GS1.pdf, the value is "GS1.pdf".
                                mPiecemarkEntityMap[entityPiecemark].ToList().ForEach(entity => { entity.Body.SetAttribute<string>(TALLENEX.Applications.StruWalker.Controls.SDS2Import.DrawingAttributeKey, (mNestedDrawingMap.ContainsKey(entityPiecemark) ? mNestedDrawingMap[entityPiecemark] + Path.GetExtension(filePath) : Path.GetFileName(filePath))); });
                                if (mNestedDrawingMap.ContainsKey(entityPiecemark))
                                {
                                    // Drawing Number is set on the entity itself, not its Body,
                                    // and only for piecemarks with a nested sheet. The nested
                                    // sheet name, without extension, is used.
                                    mPiecemarkEntityMap[entityPiecemark].ToList().ForEach(entity => { entity.SetAttribute<string>(TALLENEX.Applications.StruWalker.Controls.SDS2Import.DrawingNumberAttributeKey, (mNestedDrawingMap.ContainsKey(entityPiecemark) ? mNestedDrawingMap[entityPiecemark] : Path.GetFileNameWithoutExtension(filePath))); });

                                }
                            }

                            // Called once per piecemark on the sheet, so the same file path can be
                            // passed several times. Each call goes through GetOrAddDrawingFile.
                            sdsTwoModel.DrawingsContainer.GetOrAddDrawingFile(filePath, ModelObjects.Utility.DrawingFile.DrawingType.Undefined);
                        }
                    }
                }
            }

            // attach Submaterial Drawings
            string submaterialDrawingDirectory = Path.Combine(drawingDirectory, "SubmaterialDrawings");
            // Submaterial drawing files are named by entity piecemark. Every file found is
            // registered, whether or not any entity matches it.
            if (Directory.Exists(submaterialDrawingDirectory))
            {
                foreach (string filePath in GetMultipleFiles(submaterialDrawingDirectory, "*.dxf|*.dwg|*.pdf"))
                {
                    string piecemarkNoExtension = Path.GetFileNameWithoutExtension(filePath);
                    if (mPiecemarkEntityMap.ContainsKey(piecemarkNoExtension))
                    {
                        var entityList = mPiecemarkEntityMap[piecemarkNoExtension].ToList();
                        foreach (var entity in entityList)
                        {
                            string drawingName = null;
                            // Only an empty or missing Drawing value on the Body is filled, so a
                            // value set by the gather-sheet pass above is kept.
                            if (!entity.Body.GetAttribute<string>(DrawingAttributeKey, out drawingName) || string.IsNullOrEmpty(drawingName))
                            {
                                entity.Body.SetAttribute<string>(DrawingAttributeKey, Path.GetFileName(filePath));
                            }
                        }
                    }

                    sdsTwoModel.DrawingsContainer.GetOrAddDrawingFile(filePath, ModelObjects.Utility.DrawingFile.DrawingType.Undefined);
                }
            }

            // attach Detail Sheet Drawings
            string detailSheetDrawingDirectory = Path.Combine(drawingDirectory, "DetailSheetDrawings");
            // The file name without extension is the detail sheet's drawing name. Files matching
            // no entry in the detail-sheet map are skipped and not registered.
            if (Directory.Exists(detailSheetDrawingDirectory))
            {
                foreach (string filePath in GetMultipleFiles(detailSheetDrawingDirectory, "*.dxf|*.dwg|*.pdf"))
                {
                    string piecemarkNoExtension = Path.GetFileNameWithoutExtension(filePath);
                    if (mPiecemarkDetailSheetMap.ContainsKey(piecemarkNoExtension))
                    {
                        HashSet<string> piecemarks = mPiecemarkDetailSheetMap[piecemarkNoExtension];
                        foreach (string piecemark in piecemarks)
                        {
                            if (mPiecemarkAssemblyMap.ContainsKey(piecemark))
                            {
                                // Drawing goes onto the assemblies, not entities. It uses the
                                // nested entry of the sheet's own name when one exists, which is
                                // the case when the sheet's Drawing element was itself typed as a
                                // detail sheet, and otherwise the file name.
                                mPiecemarkAssemblyMap[piecemark].ToList().ForEach(assembly => assembly.SetAttribute<string>(TALLENEX.Applications.StruWalker.Controls.SDS2Import.DrawingAttributeKey, (mNestedDrawingMap.ContainsKey(piecemarkNoExtension) ? mNestedDrawingMap[piecemarkNoExtension] + Path.GetExtension(filePath) : Path.GetFileName(filePath))));
                                // Main Drawing and Drawing Number are written only for piecemarks
                                // that have their own nested entry. Drawing Number omits the file
                                // extension.
                                if (mNestedDrawingMap.ContainsKey(piecemark))
                                {
                                    mPiecemarkAssemblyMap[piecemark].ToList().ForEach(assembly => assembly.SetAttribute<string>(TALLENEX.Applications.StruWalker.Controls.SDS2Import.MainDrawingAttributeKey, (mNestedDrawingMap.ContainsKey(piecemarkNoExtension) ? mNestedDrawingMap[piecemarkNoExtension] + Path.GetExtension(filePath) : Path.GetFileName(filePath))));
                                    mPiecemarkAssemblyMap[piecemark].ToList().ForEach(assembly => assembly.SetAttribute<string>(TALLENEX.Applications.StruWalker.Controls.SDS2Import.DrawingNumberAttributeKey, (mNestedDrawingMap.ContainsKey(piecemarkNoExtension) ? mNestedDrawingMap[piecemarkNoExtension] : Path.GetFileNameWithoutExtension(filePath))));
                                }
                            }

                            sdsTwoModel.DrawingsContainer.GetOrAddDrawingFile(filePath, ModelObjects.Utility.DrawingFile.DrawingType.Detail);
                        }
                    }
                }
            }

            // attach Detail Drawings
            string detailDrawingDirectory = Path.Combine(drawingDirectory, "DetailDrawings");
            // Detail drawing files are named by assembly piecemark. The Drawing attribute is
            // filled only when empty, so a value set from a detail sheet takes precedence.
            if (Directory.Exists(detailDrawingDirectory))
            {
                foreach (string filePath in GetMultipleFiles(detailDrawingDirectory, "*.dxf|*.dwg|*.pdf"))
                {
                    string piecemarkNoExtension = Path.GetFileNameWithoutExtension(filePath);
                    if (mPiecemarkAssemblyMap.ContainsKey(piecemarkNoExtension))
                    {
                        var assemblyList = mPiecemarkAssemblyMap[piecemarkNoExtension].ToList();
                        foreach (var assembly in assemblyList)
                        {
                            string drawingName = null;
                            if (!assembly.GetAttribute<string>(DrawingAttributeKey, out drawingName) || string.IsNullOrEmpty(drawingName))
                            {
                                assembly.SetAttribute<string>(DrawingAttributeKey, Path.GetFileName(filePath));
                            }
                        }
                    }

                    sdsTwoModel.DrawingsContainer.GetOrAddDrawingFile(filePath, ModelObjects.Utility.DrawingFile.DrawingType.Detail);
                }
            }

            // attach Erection layout Drawings
            string erectionSheetDirectory = Path.Combine(drawingDirectory, "ErectionSheetDrawings");
            // Erection drawings are registered with the Erection type only. No attributes
            // reference them.
            if (Directory.Exists(erectionSheetDirectory))
            {
                foreach (string filePath in GetMultipleFiles(erectionSheetDirectory, "*.dxf|*.dwg|*.pdf"))
                {
                    sdsTwoModel.DrawingsContainer.GetOrAddDrawingFile(filePath, ModelObjects.Utility.DrawingFile.DrawingType.Erection);
                }
            }
        }

        /// <summary>
        /// Runs Directory.GetFiles once per '|'-separated pattern, searching all subfolders, and
        /// concatenates the results lazily. On Windows a three-letter extension pattern such as
        /// "*.pdf" also matches longer extensions that begin with it.
        /// </summary>
        private IEnumerable<string> GetMultipleFiles(string drawingDirectory, string filters)
        {
            return filters.Split('|').SelectMany(filter => Directory.GetFiles(drawingDirectory, filter, SearchOption.AllDirectories));
        }

        /// <summary>
        /// Attaches CNC files whose name without extension equals a piecemark. Entity matches set
        /// CamFile on the entity's Body, and assembly matches are tried only when no entity
        /// matches. A matched file is registered with the CAM container by directory and file name,
        /// while unmatched files are ignored.
        /// </summary>
        private void AttachCamFiles(string cncDirectory, StruWalkerModel sdsTwoModel)
        {
            // The pattern "*.nc*" accepts any extension starting with "nc", for example "B12.nc1",
            // which then matches piecemark "B12".
            var camFiles = Directory.GetFiles(cncDirectory, "*.nc*", SearchOption.AllDirectories);
            for (int i = 0; i < camFiles.Length; i++)
            {
                string filePath = camFiles[i];
                string piecemarkNoExtension = Path.GetFileNameWithoutExtension(filePath);
                if (mPiecemarkEntityMap.ContainsKey(piecemarkNoExtension))
                {
                    mPiecemarkEntityMap[piecemarkNoExtension].ToList().ForEach(entity => entity.Body.SetAttribute<string>(TALLENEX.Applications.StruWalker.Controls.SDS2Import.CamFileAttributeKey, Path.GetFileName(filePath)));
                    sdsTwoModel.CamFileContainer.AddCamFile(Path.GetDirectoryName(filePath), Path.GetFileName(filePath));
                }
                else if (mPiecemarkAssemblyMap.ContainsKey(piecemarkNoExtension))
                {
                    // Assembly matches set CamFile on the assembly directly, because assemblies
                    // are not reached through a Body.
                    mPiecemarkAssemblyMap[piecemarkNoExtension].ToList().ForEach(assembly => assembly.SetAttribute<string>(CamFileAttributeKey, Path.GetFileName(filePath)));
                    sdsTwoModel.CamFileContainer.AddCamFile(Path.GetDirectoryName(filePath), Path.GetFileName(filePath));
                }
            }
        }
    }
}
