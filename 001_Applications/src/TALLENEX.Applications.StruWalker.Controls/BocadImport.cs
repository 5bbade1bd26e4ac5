/*
 * Reads an XML export of parts, assemblies, their placed instances and bolts, and merges it into
 * the model produced by a nested IFC import of the companion file. ReadXMLFile drives the whole
 * run on the background worker. It reads the Config element for units, folder names and the IFC
 * path, and blocks until the IFC import delivers a model. It then indexes IFC entities and
 * assemblies by GlobalId and the XML Part and Assembly definitions by ID, and copies attributes
 * onto the matching model objects. Lookup tables are filled in a fixed order that later steps rely
 * on, so part instances come before assembly instances and bolts. Drawing and CAM files found
 * under the project folder are registered last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;

using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using TALLENEX.Shared.Graphics3D;

using DrawingFile = TALLENEX.Shared.ModelObjects.Utility.DrawingFile;
using CamFile = TALLENEX.Shared.StruCad.CamFile;
using StruCadSystemStrings = TALLENEX.Shared.StruCad.StruCadSystemStrings;
using System.Globalization;
using TALLENEX.Shared.Utility;
using ImportResult = TALLENEX.Applications.StruWalker.Controls.ImportResult;
using TALLENEX.Shared.ModelObjects;


namespace TALLENEX.Applications.StruWalker.Controls
{
    /// <summary>
    /// Imports an XML export together with its IFC model, attaching the exported attributes, 
    /// bolts, drawings and cam files to the loaded model.
    /// </summary>
    internal sealed class BocadImport : BaseImport
    {
        /// <summary>
        /// Path of the XML export; it is only set by the AsynchronousReadFiles overload that takes
        /// a path, and every later path (IFC, drawings, CNC) is derived from its directory.
        /// </summary>
        private string mXMLFilePath = null;
        /// <summary>
        /// Model delivered by the nested IFC import; ReadXMLFile returns null while this is still
        /// null after the IFC read.
        /// </summary>
        private StruWalkerModel mIfcModel = null;
        /// <summary>
        /// Maps the GUID element text of each processed part or bolt instance to its entity;
        /// assembly Items and bolt Primary references are resolved through it, so it must be filled
        /// before those are processed.
        /// </summary>
        private Dictionary<string, Entity> mIdEntityMap = new Dictionary<string, Entity>();
        /// <summary>
        /// Maps each IFC GlobalId value to the entity carrying it, letting XML instances find their
        /// IFC counterpart through their IfcGUID element.
        /// </summary>
        private Dictionary<string, Entity> mGuidEntityMap = new Dictionary<string, Entity>();
        private Dictionary<string, Assembly> mGuidAssemblyMap = new Dictionary<string, Assembly>();
        /// <summary>
        /// Part definition elements keyed by their ID element; instances reach them through their
        /// BaseID element.
        /// </summary>
        private Dictionary<string, XElement> mIdPartElementMap = new Dictionary<string, XElement>();
        private Dictionary<string, XElement> mIdAssemblyElementMap = new Dictionary<string, XElement>();
        /// <summary>
        /// Multiplier applied to parsed part and assembly lengths, widths and depths; ProcessUnit
        /// sets it before any instance is processed.
        /// </summary>
        private double mLengthScaleFactor = 1;
        private double mAreaScaleFactor = 1;
        private double mVolumeScaleFactor = 1;


        #region Constants
        /// <summary>
        /// These strings are used as model attribute names, and several of them (ID, Mark, Name,
        /// GUID, Phase, Lot, Length, Width, Depth, Finish) are also read as XML element names, so
        /// renaming one changes both what is read and what is written.
        /// </summary>
        private const string IDAttributeKey = "ID";
        private const string MarkAttributeKey = "Mark";
        private const string GUIDAttributeKey = "GUID";
        private const string IfcGUIDAttributeKey = "IFC GUID";
        private const string MemberTypeAttributeKey = "Member Type";
        private const string NameAttributeKey = "Name";
        private const string DescriptionAttributeKey = "Description";
        private const string PhaseAttributeKey = "Phase";
        private const string LotAttributeKey = "Lot";
        private const string MainPartAttributeKey = "Main Part";
        private const string GradeAttributeKey = "Grade";
        private const string ProfileAttributeKey = "Profile";
        private const string FinishAttributeKey = "Finish";
        private const string LengthAttributeKey = "Length";
        private const string WidthAttributeKey = "Width";
        private const string DepthAttributeKey = "Depth";
        private const string SizeAttributeKey = "Size";
        private const string DiameterAttributeKey = "Diameter";
        private const string GripLengthAttributeKey = "Grip";
        private const string SurfaceAreaAttributeKey = "Surface Area";
        private const string WeightAttributeKey = "Weight";
        private const string ExecutionClassAttributeKey = "Execution Class";
        private const string RevisionAttributeKey = "Revision";
        private const string BoltTypeAttributeKey = "Bolt Type";
        private const string BoltCountAttributeKey = "Bolt Count";
        private const string QuantityAttributeKey = "Quantity";
        private const string TypeAttributeKey = "Type";
        private const string FieldAttributeKey = "Field";
        private const string DrawingAttributeKey = "Drawing";
        private const string CamFileAttributeKey = "CamFile";
        #endregion


        #region Constructors.
        public BocadImport(bool importToExistingDocument)
            : base(importToExistingDocument)
        {
        }

        public BocadImport(bool importToExistingDocument, bool useAlternateImportHandling)
            : base(importToExistingDocument, useAlternateImportHandling)
        {
        }
        #endregion


        #region Methods public.
        /// <summary>
        /// Supplies the model through the XML-driven read; a null result means the XML had no
        /// Config element or the IFC import produced no model.
        /// </summary>
        protected override StruWalkerModel LoadModel()
        {
            return ReadXMLFile();
        }


        /// <summary>
        /// Starts reading the files in the background.
        /// </summary>
        public void AsynchronousReadFiles()
        {
            // The read relies on mXMLFilePath, so a path must already have been set through the
            // other overload; RunWorkerAsync throws if the worker is still busy.
            mBackgroundWorker.RunWorkerAsync();
        }        

        /// <summary>
        /// Stores the path before starting the worker, so the background read sees it.
        /// </summary>
        public void AsynchronousReadFiles(string xmlFilePath)
        {
            mXMLFilePath = xmlFilePath;
            mBackgroundWorker.RunWorkerAsync();
        }
        #endregion


        #region Private methods

        /// <summary>
        /// Runs an IfcImport on its own background worker and blocks the caller until it finishes,
        /// so mIfcModel is settled before ReadXMLFile checks it.
        /// </summary>
        private void ReadIFCFile(string ifcFilePath)
        {
            try
            {
                // The import inherits the same existing-document setting as this import.
                IfcImport ediui = new IfcImport(ifcFilePath, mImportToExistingDocument);
                bool completed = false;
                // Handlers run in subscription order, so the model is stored by this handler
                // before the next one releases the wait loop.
                ediui.BackgroundWorker.RunWorkerCompleted += IFCBackgroundWorker_RunWorkerCompleted;
                // Flag polled by the loop below; it is only set once the IFC worker reports
                // completion, whatever the result.
                ediui.BackgroundWorker.RunWorkerCompleted += (sender, e) => completed = true;

                ediui.AsynchronousRead();
                // Sleeps 10 ms per pass and pumps the Windows message queue with DoEvents, so
                // completion events that are marshalled to the UI thread can still be delivered
                // while this thread waits.
                while (!completed)
                {
                    Thread.Sleep(10);
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            catch (Win32Exception)
            {

            }
        }

        /// <summary>
        /// Takes the first model of the IFC import's document as the target for all XML data.
        /// </summary>
        private void IFCBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var result = e.Result as ImportResult;
            if (result != null            )
            {
                // An error message or a missing document leaves mIfcModel unchanged, which makes
                // ReadXMLFile return null.
                if (!string.IsNullOrEmpty(result.ErrorMessage) || result.Document == null)
                {
                    return;
                }

                StruWalkerDocument doc = result.Document;

                // A document with no models also leaves mIfcModel unset.
                if (doc.Models.Count > 0)
                {
                    mIfcModel = doc.Models[0];
                }
                
            }
        }

        /// <summary>
        /// Loads the XML, obtains the IFC model and then enriches it step by step; the progress
        /// values 5, 45, 50, 89 and 98 mark the stages for the worker's listeners.
        /// </summary>
        private StruWalkerModel ReadXMLFile()
        {
            XElement doc = XElement.Load(mXMLFilePath);

            if (doc != null)
            {
                // Defaults used when Config has no Drawings or Cam element; both are resolved
                // relative to the XML file's directory.
                string drawingDirectoryName = "Drawings";
                string camDirectoryName = "CNC";
                string projectName = Path.GetFileNameWithoutExtension(mXMLFilePath);

                //process the config element
                XElement config = doc.Descendants("Config").FirstOrDefault();
                // Without a Config element neither units nor the IFC file are read, so mIfcModel
                // stays null and the method returns null.
                if (config != null)
                {
                    ProcessUnit(config.Element("Units"));

                    XElement drawingsElement = config.Element("Drawings");
                    // An element that is present replaces the default even when its text is empty.
                    drawingDirectoryName = drawingsElement != null ? drawingsElement.Value : drawingDirectoryName;
                    XElement camFileElement = config.Element("Cam");
                    camDirectoryName = camFileElement != null ? camFileElement.Value : camDirectoryName;

                    mBackgroundWorker.ReportProgress(5, StruCadSystemStrings.ExtractingGeometryCaption);

                    XElement ifcFileElement = config.Element("IFC");
                    // An IFC element is taken relative to the XML directory; otherwise the XML
                    // path with an .ifc extension is used, e.g. C:\p\job.xml becomes C:\p\job.ifc.
                    string ifcFilePath = ifcFileElement != null ? Path.Combine(Path.GetDirectoryName(mXMLFilePath), ifcFileElement.Value) : Path.ChangeExtension(mXMLFilePath, ".ifc");
                    ReadIFCFile(ifcFilePath);
                }

                if (mIfcModel == null)
                {
                    return null;
                }

                // The model is named after the XML file without its extension, e.g. job for
                // job.xml.
                mIfcModel.Source = StruWalkerModel.ModelSource.BOCAD;
                mIfcModel.Name = projectName;

                // Definitions must exist before any SetAttribute call below uses them by name.
                CreateAttributeDefinitions(mIfcModel);

                mBackgroundWorker.ReportProgress(45, StruCadSystemStrings.ProcessingAttributesCaption);

                // Entities and assemblies without a GlobalId value are left out of the maps; for a
                // repeated GlobalId the last object seen wins, because the indexer overwrites.
                AttributeDefinition ifcGuidAtttributeDefinition = mIfcModel.GetAttributeDefinitionByName("GlobalId");
                foreach (Entity currEntity in mIfcModel.Entities)
                {
                    string currGuid = null;
                    if (currEntity.Attributes.TryGetValue(ifcGuidAtttributeDefinition, out currGuid))
                    {
                        mGuidEntityMap[currGuid] = currEntity;
                    }
                }

                foreach (Assembly currAssembly in mIfcModel.Assemblies)
                {
                    string currGuid = null;
                    if (currAssembly.Attributes.TryGetValue(ifcGuidAtttributeDefinition, out currGuid))
                    {
                        mGuidAssemblyMap[currGuid] = currAssembly;
                    }
                }

                                


                // Only direct children of the root are indexed here, unlike Config, which is
                // searched among all descendants.
                foreach (var currXAssemblyElement in doc.Elements("Assembly"))
                {
                    var currXItemIDElement = currXAssemblyElement.Element(IDAttributeKey);
                    if (currXItemIDElement != null && !string.IsNullOrWhiteSpace(currXItemIDElement.Value))
                    {
                        // Add throws on a repeated ID, so two Assembly definitions with the same
                        // ID text abort the read; elements with a missing or blank ID are skipped.
                        mIdAssemblyElementMap.Add(currXItemIDElement.Value, currXAssemblyElement);
                    }                    
                }

                // Part definitions follow the same rule: a blank ID skips the element and a
                // repeated ID throws.
                foreach (var currXPartElement in doc.Elements("Part"))
                {
                    var currXItemIDElement = currXPartElement.Element(IDAttributeKey);
                    if (currXItemIDElement != null && !string.IsNullOrWhiteSpace(currXItemIDElement.Value))
                    {
                        mIdPartElementMap.Add(currXItemIDElement.Value, currXPartElement);
                    }
                }

                mBackgroundWorker.ReportProgress(50, StruCadSystemStrings.ProcessingAttributesCaption);

                string projectPath = Path.GetDirectoryName(mXMLFilePath);
                string drawingDirectoryPath = Path.Combine(projectPath, drawingDirectoryName);
                string cncDirectoryPath = Path.Combine(projectPath, camDirectoryName);

                // Part instances go first because they fill mIdEntityMap, which assembly instances
                // use to collect their parts and bolts use to find their primary part.
                ProcessPartInstances(doc.Elements("PartInstance"), drawingDirectoryPath, cncDirectoryPath);
                ProcessAssemblyInstances(doc.Elements("AssemblyInstance"), drawingDirectoryPath);

                // When bolts are excluded, neither bolt attributes nor generated bolt geometry are
                // added.
                if (!mExcludeBolts)
                {
                    ProcessBolts(doc.Elements("Bolt"), mIfcModel);
                }

                // A missing drawings or CNC folder silently skips that attachment step.
                if (Directory.Exists(drawingDirectoryPath))
                {
                    AttachDrawings(drawingDirectoryPath, mIfcModel);
                }

                mBackgroundWorker.ReportProgress(89, StruCadSystemStrings.AttachingDrawingsCaption);

                if (Directory.Exists(cncDirectoryPath))
                {
                    AttachCamFiles(cncDirectoryPath, mIfcModel);
                }

                mBackgroundWorker.ReportProgress(98, StruCadSystemStrings.AttachingCamFilesCaption);
                
                return mIfcModel;
            }

            return null;
        }

        /// <summary>
        /// Only the Length child of Units is read; Inches gives 25.4 and any other value, or no
        /// element at all, gives 1.0, so an exported length of 120 in inches is stored as 3048.
        /// </summary>
        private void ProcessUnit(XElement unitsElement)
        {
            XElement lengthUnitsElement = unitsElement != null ? unitsElement.Element(LengthAttributeKey) : null;
            string strLengthUnits = lengthUnitsElement != null ? lengthUnitsElement.Value : string.Empty;
            switch (strLengthUnits)
            {
                case "Inches":
                    mLengthScaleFactor = 25.4;
                    break;
                case "Millimeters":
                default:
                    mLengthScaleFactor = 1.0;
                    break;
            }
        }

        /// <summary>
        /// Finds or builds the model assembly for each AssemblyInstance element and copies the
        /// definition and instance attributes onto it.
        /// </summary>
        private void ProcessAssemblyInstances(IEnumerable<XElement> assemblyInstances, string drawingDirectoryPath)
        {
            foreach (var currAssemblyInstanceElement in assemblyInstances)
            {
                var currIfcGuidElement = currAssemblyInstanceElement.Element("IfcGUID");
                string currIfcGuid = currIfcGuidElement != null ? currIfcGuidElement.Value : string.Empty;

                Assembly assembly = null;
                // An IfcGUID with no IFC match, including a missing element, leads to a new
                // assembly being built instead of skipping the instance.
                if (mGuidAssemblyMap.ContainsKey(currIfcGuid))
                {
                    assembly = mGuidAssemblyMap[currIfcGuid];
                }
                else
                {
                    // The new assembly takes every Items/PartInstance child whose text is a key in
                    // mIdEntityMap, i.e. the GUID of a part instance processed earlier; unknown
                    // keys are ignored.
                    assembly = new Assembly(mIfcModel);

                    XElement itemsParentElement = currAssemblyInstanceElement.Element("Items");
                    if (itemsParentElement != null)
                    {
                        foreach (var currItemsChildElement in itemsParentElement.Elements("PartInstance"))
                        {
                            // Blank texts are skipped before the map lookup.
                            if (!string.IsNullOrWhiteSpace(currItemsChildElement.Value) && mIdEntityMap.ContainsKey(currItemsChildElement.Value))
                            {
                                assembly.AddEntity(mIdEntityMap[currItemsChildElement.Value]);
                            }
                        }
                    }

                    mIfcModel.AddAssembly(assembly);                  
                }

                // The IfcGUID text is written even for newly built assemblies.
                assembly.SetAttribute<string>(IfcGUIDAttributeKey, currIfcGuid);

                // Definition attributes are only applied when BaseID names an indexed Assembly
                // definition; otherwise the assembly keeps just the instance values set below.
                var currBaseIDElement = currAssemblyInstanceElement.Element("BaseID");
                string currBaseID = currBaseIDElement != null ? currBaseIDElement.Value : string.Empty;
                if (mIdAssemblyElementMap.ContainsKey(currBaseID))
                {
                    ProcessAssembly(assembly, mIdAssemblyElementMap[currBaseID], drawingDirectoryPath);
                }

                var currGuidElement = currAssemblyInstanceElement.Element(GUIDAttributeKey);
                string currGuid = currGuidElement != null ? currGuidElement.Value : string.Empty;
                assembly.SetAttribute<string>(GUIDAttributeKey, currGuid);


                var currPhaseElement = currAssemblyInstanceElement.Element(PhaseAttributeKey);
                string currPhase = currPhaseElement != null ? currPhaseElement.Value : string.Empty;
                assembly.SetAttribute<string>(PhaseAttributeKey, currPhase);

                currPhaseElement = currAssemblyInstanceElement.Element(LotAttributeKey);
                currPhase = currPhaseElement != null ? currPhaseElement.Value : string.Empty;
                assembly.SetAttribute<string>(LotAttributeKey, currPhase);

                // User-defined values are set last, so a user attribute with the same name as a
                // standard one overwrites it.
                ProcessInstanceUserAttributes(assembly, currAssemblyInstanceElement.Element("UserDefined"));
            }
        }

        /// <summary>
        /// Applies part definitions and instance values to IFC entities; an instance whose IfcGUID
        /// has no IFC entity is skipped entirely and gets no entry in mIdEntityMap.
        /// </summary>
        private void ProcessPartInstances(IEnumerable<XElement> partinstances, string drawingDirectoryPath, string cncDirectoryPath)
        {
            foreach (var currPartInstanceElement in partinstances)
            {
                var currIfcGuidElement = currPartInstanceElement.Element("IfcGUID");
                string currIfcGuidId = currIfcGuidElement != null ? currIfcGuidElement.Value : string.Empty;
                // Missing IfcGUID elements are read as an empty string and go through the same
                // lookup.
                if (mGuidEntityMap.ContainsKey(currIfcGuidId))
                {
                    Entity entity = mGuidEntityMap[currIfcGuidId];                                        
                    entity.SetAttribute<string>(IfcGUIDAttributeKey, currIfcGuidId);

                    var baseIDElement = currPartInstanceElement.Element("BaseID");
                    string currBaseId = baseIDElement != null ? baseIDElement.Value : string.Empty;
                    // The Part definition is reached through BaseID; when it is missing or
                    // unknown, only the instance values are set.
                    if (mIdPartElementMap.ContainsKey(currBaseId))
                    {
                        ProcessPart(entity, mIdPartElementMap[currBaseId], drawingDirectoryPath, cncDirectoryPath);
                    }

                    var currGuidElement = currPartInstanceElement.Element(GUIDAttributeKey);
                    string currGuidId = currGuidElement != null ? currGuidElement.Value : string.Empty;                                        
                    entity.SetAttribute<string>(GUIDAttributeKey, currGuidId);
                    // The first entity recorded under a GUID text stays; later ones with the same
                    // text are not added.
                    if (!mIdEntityMap.ContainsKey(currGuidId))
                    {
                        mIdEntityMap.Add(currGuidId, entity);
                    }


                    var currPhaseElement = currPartInstanceElement.Element("Phase");
                    string currPhase = currPhaseElement != null ? currPhaseElement.Value : string.Empty;
                    entity.SetAttribute<string>(PhaseAttributeKey, currPhase);

                    currPhaseElement = currPartInstanceElement.Element("Lot");
                    currPhase = currPhaseElement != null ? currPhaseElement.Value : string.Empty;
                    entity.SetAttribute<string>(LotAttributeKey, currPhase);

                    ProcessInstanceUserAttributes(entity, currPartInstanceElement.Element("UserDefined"));
                }
            }
        }

        /// <summary>
        /// Each descendant element becomes a string attribute named after its local name; a
        /// definition is created on first sight and reused afterwards by name.
        /// </summary>
        private void ProcessInstanceUserAttributes(Entity entity, XElement attributesElement)
        {
            if (attributesElement != null)
            {
                // Descendants includes nested elements, so a wrapper element contributes its
                // concatenated text as well as its children, and a repeated name keeps the last
                // value written.
                foreach (XElement currKVPair in attributesElement.Descendants())
                {
                    // An existing definition with this name is reused whatever its declared type,
                    // and the string value is stored under it.
                    AttributeDefinition definition = mIfcModel.GetAttributeDefinitionByName(currKVPair.Name.LocalName) ?? mIfcModel.AddUserAttributeDefinition(currKVPair.Name.LocalName, typeof(string));
                    entity.Attributes[definition] = currKVPair.Value;
                }
            }
        }

        /// <summary>
        /// Same rules as the entity overload, applied to an assembly's attributes.
        /// </summary>
        private void ProcessInstanceUserAttributes(Assembly assembly, XElement attributesElement)
        {
            if (attributesElement != null)
            {                
                foreach (XElement currKVPair in attributesElement.Descendants())
                {
                    AttributeDefinition definition = mIfcModel.GetAttributeDefinitionByName(currKVPair.Name.LocalName) ?? mIfcModel.AddUserAttributeDefinition(currKVPair.Name.LocalName, typeof(string));
                    assembly.Attributes[definition] = currKVPair.Value;
                }
            }
        }

        /// <summary>
        /// Copies a Part definition onto an entity; missing text elements become empty strings and
        /// missing dimensions become 0.
        /// </summary>
        private void ProcessPart(Entity entity, XElement part, string drawingDirectoryPath, string cncDirectoryPath)
        {
            var markElement = part.Element(MarkAttributeKey);
            string mark = markElement != null ? markElement.Value : string.Empty;
            entity.SetAttribute<string>(MarkAttributeKey, mark);

            markElement = part.Element(IDAttributeKey);
            int id;
            // The ID attribute is set only when the text parses as an invariant-culture integer;
            // otherwise any earlier value stays.
            if (markElement != null && int.TryParse(markElement.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
            {
                entity.SetAttribute<int>(IDAttributeKey, id);
            }

            markElement = part.Element(NameAttributeKey);
            mark = markElement != null ? markElement.Value : string.Empty;
            entity.SetAttribute<string>(NameAttributeKey, mark);

            markElement = part.Element("MainPart");
            // bool.Parse accepts only true or false in any letter case and throws on other text,
            // which aborts the whole read.
            bool isMain = markElement != null ? bool.Parse(markElement.Value) : false;
            entity.SetAttribute<bool>(MainPartAttributeKey, isMain);

            markElement = part.Element("MaterialGrade");
            mark = markElement != null ? markElement.Value : string.Empty;
            entity.SetAttribute<string>(GradeAttributeKey, mark);

            markElement = part.Element("Finish");
            mark = markElement != null ? markElement.Value : string.Empty;
            entity.SetAttribute<string>(FinishAttributeKey, mark);
            
            markElement = part.Element("ShapeProfile");
            mark = markElement != null ? markElement.Value : string.Empty;
            entity.SetAttribute<string>(ProfileAttributeKey, mark);

            markElement = part.Element("Length");
            // Values are parsed with the invariant culture, so 12.5 is read the same on every
            // machine, then scaled; with inches, 12.5 becomes 317.5.
            Length length = markElement != null ? Double.Parse(markElement.Value, CultureInfo.InvariantCulture) * mLengthScaleFactor : 0;
            entity.SetAttribute<Length>(LengthAttributeKey, length);

            markElement = part.Element("Width");
            length = markElement != null ? Double.Parse(markElement.Value, CultureInfo.InvariantCulture) * mLengthScaleFactor : 0;
            entity.SetAttribute<Length>(WidthAttributeKey, length);

            markElement = part.Element("Depth");
            length = markElement != null ? Double.Parse(markElement.Value, CultureInfo.InvariantCulture) * mLengthScaleFactor : 0;
            entity.SetAttribute<Length>(DepthAttributeKey, length);


            markElement = part.Element("ExecClass");
            mark = markElement != null ? markElement.Value : string.Empty;
            entity.SetAttribute<string>(ExecutionClassAttributeKey, mark);

            markElement = part.Element("Revision");
            mark = markElement != null ? markElement.Value : string.Empty;
            entity.SetAttribute<string>(RevisionAttributeKey, mark);

            markElement = part.Element("DrawingFile");
            mark = markElement != null ? markElement.Value : string.Empty;
            // Drawing and CAM names are stored on the entity's body as the bare file name in lower
            // case, e.g. Sub\P-101.PDF becomes p-101.pdf.
            entity.Body.SetAttribute<string>(DrawingAttributeKey, Path.GetFileName(mark).ToLower());

            markElement = part.Element("CamFile");
            mark = markElement != null ? markElement.Value : string.Empty;
            entity.Body.SetAttribute<string>(CamFileAttributeKey, Path.GetFileName(mark).ToLower());
        }

        /// <summary>
        /// Copies an Assembly definition onto a model assembly using the same defaults and scaling
        /// as parts.
        /// </summary>
        private void ProcessAssembly(Assembly assembly, XElement assemblyElement, string drawingDirectoryPath)
        {
            var markElement = assemblyElement.Element(MarkAttributeKey);
            string mark = markElement != null ? markElement.Value : string.Empty;
            assembly.SetAttribute<string>(MarkAttributeKey, mark);

            markElement = assemblyElement.Element(NameAttributeKey);
            mark = markElement != null ? markElement.Value : string.Empty;
            assembly.SetAttribute<string>(NameAttributeKey, mark);

            markElement = assemblyElement.Element(LengthAttributeKey);
            // A dimension element with non-numeric text throws FormatException and ends the read.
            Length length = markElement != null ? Double.Parse(markElement.Value, CultureInfo.InvariantCulture) * mLengthScaleFactor : 0;
            assembly.SetAttribute<Length>(LengthAttributeKey, length);

            markElement = assemblyElement.Element(WidthAttributeKey);
            length = markElement != null ? Double.Parse(markElement.Value, CultureInfo.InvariantCulture) * mLengthScaleFactor : 0;
            assembly.SetAttribute<Length>(WidthAttributeKey, length);

            markElement = assemblyElement.Element(DepthAttributeKey);
            length = markElement != null ? Double.Parse(markElement.Value, CultureInfo.InvariantCulture) * mLengthScaleFactor : 0;
            assembly.SetAttribute<Length>(DepthAttributeKey, length);

            markElement = assemblyElement.Element("Finish");
            mark = markElement != null ? markElement.Value : string.Empty;
            assembly.SetAttribute<string>(FinishAttributeKey, mark);

            markElement = assemblyElement.Element("ExecClass");
            mark = markElement != null ? markElement.Value : string.Empty;
            assembly.SetAttribute<string>(ExecutionClassAttributeKey, mark);

            markElement = assemblyElement.Element("Revision");
            mark = markElement != null ? markElement.Value : string.Empty;
            assembly.SetAttribute<string>(RevisionAttributeKey, mark);

            markElement = assemblyElement.Element("DrawingFile");
            mark = markElement != null ? markElement.Value : string.Empty;
            // Unlike parts, the lower-cased drawing file name is stored on the assembly itself.
            assembly.SetAttribute<string>(DrawingAttributeKey, Path.GetFileName(mark).ToLower());
        }
        

        /// <summary>
        /// Uses the IFC bolt entity when one matches; otherwise builds bolt geometry from the
        /// Locations axes. Then sets bolt attributes, creates component entities and hangs
        /// everything on the primary part's assembly.
        /// </summary>
        private void ProcessBolts(IEnumerable<XElement> boltInstances, StruWalkerModel model)
        {
            foreach (var currBoltInstanceElement in boltInstances)
            {
                List<XElement> componentElements = currBoltInstanceElement.Elements("Component").ToList();
                // Created with one slot per Component element; its Capacity therefore equals the
                // component count, since later adds never exceed it.
                List<BrepSolid> currPartgeomArray = new List<BrepSolid>(componentElements.Count());

                var currIfcGuidElement = currBoltInstanceElement.Element("IfcGUID");
                string currIfcGuidId = currIfcGuidElement != null ? currIfcGuidElement.Value : string.Empty;

                Entity boltEntity = null;
                // A bolt found in the IFC model keeps its own geometry, and no component entities
                // are created for it.
                if (mGuidEntityMap.ContainsKey(currIfcGuidId))
                {
                    boltEntity = mGuidEntityMap[currIfcGuidId];

                    boltEntity.SetAttribute<string>(IfcGUIDAttributeKey, currIfcGuidId);
                }
                else
                {
                    var currBoltDiameterElement = currBoltInstanceElement.Element("BoltDiameter");
                    // The diameter is parsed as written, with 0 when missing; the swept radius is
                    // half of it.
                    double currBoltDiameterMeters = currBoltDiameterElement != null ? double.Parse(currBoltDiameterElement.Value, CultureInfo.InvariantCulture) : 0;

                    var locationParent = currBoltInstanceElement.Element("Locations");
                    if (locationParent != null)
                    {
                        var brep = new BrepSolid();

                        List<XElement> locationChildren = locationParent.Elements("Axis").ToList();
                        // Each Axis element is one bolt position from point 1 to point 2; a
                        // missing coordinate attribute counts as 0.
                        for (int i = 0; i < locationChildren.Count; i++)
                        {
                            XElement currLocationChildElement = locationChildren[i];

                            XAttribute currAttribute = currLocationChildElement.Attribute("x1");
                            var x1 = currAttribute != null ? double.Parse(currAttribute.Value, CultureInfo.InvariantCulture) : 0;
                            currAttribute = currLocationChildElement.Attribute("y1");
                            var y1 = currAttribute != null ? double.Parse(currAttribute.Value, CultureInfo.InvariantCulture) : 0;
                            currAttribute = currLocationChildElement.Attribute("z1");
                            var z1 = currAttribute != null ? double.Parse(currAttribute.Value, CultureInfo.InvariantCulture) : 0;
                            currAttribute = currLocationChildElement.Attribute("x2");
                            var x2 = currAttribute != null ? double.Parse(currAttribute.Value, CultureInfo.InvariantCulture) : 0;
                            currAttribute = currLocationChildElement.Attribute("y2");
                            var y2 = currAttribute != null ? double.Parse(currAttribute.Value, CultureInfo.InvariantCulture) : 0;
                            currAttribute = currLocationChildElement.Attribute("z2");
                            var z2 = currAttribute != null ? double.Parse(currAttribute.Value, CultureInfo.InvariantCulture) : 0;

                            var startPoint = new Vector3(x1, y1, z1);
                            var endPoint = new Vector3(x2, y2, z2);
                            // The normalized direction orients the circle; the unnormalized
                            // difference sets the sweep length.
                            var direction = (endPoint - startPoint).GetNormalizedCopy();

                            Face circleFace;
                            // With a diameter of 0.02 and an axis from (0,0,0) to (0,0,0.05), this
                            // makes a disk of radius 0.01 at the origin facing +Z, swept 0.05 into
                            // a cylinder.
                            Construct.MakeCircleFace(currBoltDiameterMeters / 2, startPoint, direction, out circleFace);

                            BrepSolid currBoltInstanceGeom;
                            // This sweep is the bolt shank for this axis and is merged into the
                            // shared solid further down.
                            Sweep.SweepFace(circleFace, endPoint - startPoint, out currBoltInstanceGeom);

                            // For each component slot, a second cylinder twice the axis length is
                            // swept from the same start; the first axis fills the slot and later
                            // axes merge their lumps into it, so each component solid covers all
                            // positions.
                            if (currPartgeomArray.Capacity > 0)
                            {
                                for (int j = 0; j < currPartgeomArray.Capacity; j++)
                                {
                                    BrepSolid currOutGeom;
                                    Sweep.SweepFace(circleFace, (endPoint - startPoint) * 2, out currOutGeom);

                                    if (currPartgeomArray.Count <= j)
                                    {
                                        currPartgeomArray.Add(currOutGeom);
                                    }
                                    else
                                    {
                                        // MoveLumps transfers the new solid's lumps into the
                                        // existing one.
                                        currPartgeomArray[j].MoveLumps(currOutGeom);
                                    }
                                }
                            }

                            brep.MoveLumps(currBoltInstanceGeom);
                        }

                        // All axes end up as lumps of one solid, giving one bolt entity per Bolt
                        // element with an identity placement.
                        Body katwalkBody = new Body(model, brep, false, 0);
                        boltEntity = new Entity(model, katwalkBody, Matrix4.Identity);
                        model.AddEntity(boltEntity);
                    }
                }

                if (boltEntity != null)
                {
                    var currGuidIDElement = currBoltInstanceElement.Element(GUIDAttributeKey);
                    var currGuidequalid = currGuidIDElement != null ? currGuidIDElement.Value : string.Empty;
                    boltEntity.SetAttribute<string>(GUIDAttributeKey, currGuidequalid);
                    // Bolts are recorded under their GUID text like parts; the first entity with a
                    // given text stays.
                    if (!mIdEntityMap.ContainsKey(currGuidequalid))
                    {
                        mIdEntityMap.Add(currGuidequalid, boltEntity);
                    }

                    XElement nameElement = currBoltInstanceElement.Element(NameAttributeKey);
                    string name = nameElement != null ? nameElement.Value : string.Empty;
                    boltEntity.SetAttribute<string>(NameAttributeKey, name);

                    XElement diameterElement = currBoltInstanceElement.Element("BoltDiameter");
                    double diameterMeters = diameterElement != null ? double.Parse(diameterElement.Value, CultureInfo.InvariantCulture) : 0;
                    // Parsed again with invariant culture and stored as given, without the length
                    // scale factor.
                    boltEntity.SetAttribute<Length>(DiameterAttributeKey, diameterMeters);

                    XElement countElement = currBoltInstanceElement.Element("BoltCount");
                    // Int32.Parse throws on non-integer text, so a malformed count ends the read.
                    int imperialCount = countElement != null ? Int32.Parse(countElement.Value, CultureInfo.InvariantCulture) : 0; ;
                    boltEntity.SetAttribute<int>(QuantityAttributeKey, imperialCount);

                    XElement boltTypeElement = currBoltInstanceElement.Element("BoltType");
                    string boltType = boltTypeElement != null ? boltTypeElement.Value : string.Empty;
                    // Field is true only for the exact text Site.
                    boltEntity.SetAttribute<bool>(FieldAttributeKey, boltType == "Site");

                    XElement finishElement = currBoltInstanceElement.Element(FinishAttributeKey);
                    string finish = finishElement != null ? finishElement.Value : string.Empty;
                    boltEntity.SetAttribute<string>(FinishAttributeKey, finish);

                    XElement gradeElement = currBoltInstanceElement.Element("Material");
                    string grade = gradeElement != null ? gradeElement.Value : string.Empty;
                    boltEntity.SetAttribute<string>(GradeAttributeKey, grade);

                    List<Entity> childEntities = new List<Entity>();

                    // Only true when geometry was built here with at least one axis and one
                    // component, so IFC-matched bolts get no component entities.
                    if (currPartgeomArray.Count > 0)
                    {
                        for (int i = 0; i < componentElements.Count; i++)
                        {
                            Body compBody = new Body(model, currPartgeomArray[i], false, 0);
                            Entity compEntity = new Entity(model, compBody, Matrix4.Identity);

                            XElement currComponentElement = componentElements[i];

                            XElement compNameElement = currComponentElement.Element(NameAttributeKey);
                            string compName = compNameElement != null ? compNameElement.Value : string.Empty;
                            compEntity.SetAttribute<string>(DescriptionAttributeKey, compName);

                            XElement compCountElement = currComponentElement.Element("Count");
                            int compPackCount = compCountElement != null ? Int32.Parse(compCountElement.Value, CultureInfo.InvariantCulture) : 0;
                            XElement compLocationElement = currBoltInstanceElement.Element("Locations");
                            // Quantity is the per-position count times the number of Axis
                            // elements, e.g. Count 2 over 3 axes gives 6.
                            compEntity.SetAttribute<int>(QuantityAttributeKey, compPackCount * compLocationElement.Elements("Axis").ToList().Count);

                            childEntities.Add(compEntity);

                            model.AddEntity(compEntity);
                        }
                    }

                    var currPartConnectionElement = currBoltInstanceElement.Element("ConnectingItems");
                    if (currPartConnectionElement != null)
                    {
                        var currPartConnectionPElement = currPartConnectionElement.Element("Primary");
                        var currPartConnectionIDEquivalent = currPartConnectionPElement != null ? currPartConnectionPElement.Value : string.Empty;
                        // The Primary text must be the GUID of an instance recorded earlier in
                        // mIdEntityMap.
                        if (!string.IsNullOrWhiteSpace(currPartConnectionIDEquivalent) && mIdEntityMap.ContainsKey(currPartConnectionIDEquivalent))
                        {
                            Entity primaryEntity = mIdEntityMap[currPartConnectionIDEquivalent];
                            // Bolt and component entities join an assembly only when the primary
                            // part already has one; otherwise they stay as loose model entities.
                            if (primaryEntity.ParentAssembly != null)
                            {
                                primaryEntity.ParentAssembly.AddEntity(boltEntity);
                                foreach (var child in childEntities)
                                {
                                    primaryEntity.ParentAssembly.AddEntity(child);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Registers every attribute used by this import, with its value type, so later
        /// SetAttribute calls by name find a definition.
        /// </summary>
        private void CreateAttributeDefinitions(StruWalkerModel model)
        {
            // Every definition is inserted at the same CoreAttribute.Start position, so the order
            // of these calls decides their final order relative to one another.
            model.InsertAttributeDefinition((int)AbstractModelObject.CoreAttribute.Start, CamFileAttributeKey, typeof(string), false);
            model.InsertAttributeDefinition((int)AbstractModelObject.CoreAttribute.Start, DrawingAttributeKey, typeof(string), false);
            model.InsertAttributeDefinition((int)AbstractModelObject.CoreAttribute.Start, LotAttributeKey, typeof(string), false);
            model.InsertAttributeDefinition((int)AbstractModelObject.CoreAttribute.Start, PhaseAttributeKey, typeof(string), false);
            model.InsertAttributeDefinition((int)AbstractModelObject.CoreAttribute.Start, FieldAttributeKey, typeof(bool), false);
            model.InsertAttributeDefinition((int)AbstractModelObject.CoreAttribute.Start, TypeAttributeKey, typeof(string), false);
            model.InsertAttributeDefinition((int)AbstractModelObject.CoreAttribute.Start, QuantityAttributeKey, typeof(int), false);
            model.InsertAttributeDefinition((int)AbstractModelObject.CoreAttribute.Start, RevisionAttributeKey, typeof(string), false);
            model.InsertAttributeDefinition((int)AbstractModelObject.CoreAttribute.Start, ExecutionClassAttributeKey, typeof(string), false);
            model.InsertAttributeDefinition((int)AbstractModelObject.CoreAttribute.Start, FinishAttributeKey, typeof(string), false);
            model.InsertAttributeDefinition((int)AbstractModelObject.CoreAttribute.Start, ProfileAttributeKey, typeof(string), false);
            model.InsertAttributeDefinition((int)AbstractModelObject.CoreAttribute.Start, GradeAttributeKey, typeof(string), false);
            model.InsertAttributeDefinition((int)AbstractModelObject.CoreAttribute.Start, MainPartAttributeKey, typeof(bool), false);
            model.InsertAttributeDefinition((int)AbstractModelObject.CoreAttribute.Start, WeightAttributeKey, typeof(Mass), false);
            model.InsertAttributeDefinition((int)AbstractModelObject.CoreAttribute.Start, SurfaceAreaAttributeKey, typeof(Shared.Utility.Area), false);
            model.InsertAttributeDefinition((int)AbstractModelObject.CoreAttribute.Start, GripLengthAttributeKey, typeof(Length), false);
            model.InsertAttributeDefinition((int)AbstractModelObject.CoreAttribute.Start, DiameterAttributeKey, typeof(Length), false);            
            model.InsertAttributeDefinition((int)AbstractModelObject.CoreAttribute.Start, SizeAttributeKey, typeof(Length), false);
            model.InsertAttributeDefinition((int)AbstractModelObject.CoreAttribute.Start, DepthAttributeKey, typeof(Length), false);
            model.InsertAttributeDefinition((int)AbstractModelObject.CoreAttribute.Start, WidthAttributeKey, typeof(Length), false);
            model.InsertAttributeDefinition((int)AbstractModelObject.CoreAttribute.Start, LengthAttributeKey, typeof(Length), false);
            model.InsertAttributeDefinition((int)AbstractModelObject.CoreAttribute.Start, IfcGUIDAttributeKey, typeof(string), false);
            model.InsertAttributeDefinition((int)AbstractModelObject.CoreAttribute.Start, GUIDAttributeKey, typeof(string), false);
            model.InsertAttributeDefinition((int)AbstractModelObject.CoreAttribute.Start, MarkAttributeKey, typeof(string), false);
            model.InsertAttributeDefinition((int)AbstractModelObject.CoreAttribute.Start, IDAttributeKey, typeof(int), false);
        }

        /// <summary>
        /// Registers each .dwg, .dxf and .pdf file found anywhere under the folder as an assembly
        /// drawing.
        /// </summary>
        private void AttachDrawings(string drawingDirectory, StruWalkerModel bocadModel)
        {
            // The sequence is evaluated lazily, so Any and the loop each search the folder again.
            IEnumerable<string> drawingFiles = this.GetMultipleFiles(drawingDirectory, "*.dwg|*.dxf|*.pdf");
            if (drawingFiles.Any())
            {
                foreach (var currDrawingFile in drawingFiles)
                {
                    // GetOrAddDrawingFile receives the full path, so the same file reached twice
                    // maps to one drawing entry.
                    bocadModel.DrawingsContainer.GetOrAddDrawingFile(currDrawingFile, DrawingFile.DrawingType.Assembly);
                }
            }
        }

        private string GetCommonDrawingFileExtension(string drawingDirectory)
        {
            var drawingFiles = GetMultipleFiles(drawingDirectory, "*.dwg|*.pdf").ToList();
            int dwgCount = drawingFiles.Count(file => file.EndsWith(".dwg"));
            int pdfCount = drawingFiles.Count(file => file.EndsWith(".pdf"));

            if (dwgCount == 0)
            {
                return ".pdf";
            }
            else if (pdfCount == 0)
            {
                return ".dwg";
            }
            else
            {
                return pdfCount > dwgCount ? ".pdf" : ".dwg";
            }
        }

        /// <summary>
        /// Splits the pattern list at '|' and concatenates one recursive search per pattern; a file
        /// matching two patterns appears twice.
        /// </summary>
        private IEnumerable<string> GetMultipleFiles(string drawingDirectory, string filters)
        {
            return filters.Split('|').SelectMany(filter => Directory.GetFiles(drawingDirectory, filter, SearchOption.AllDirectories));
        }

        /// <summary>
        /// Registers every file under the CNC folder as a CAM file by its directory and file name.
        /// </summary>
        private void AttachCamFiles(string cncDirectory, StruWalkerModel bocadModel)
        {
            // The pattern keeps files whose extension starts with .nc, such as .nc or .nc1, in any
            // subfolder.
            foreach (var currCamFile in Directory.GetFiles(cncDirectory, "*.nc*", SearchOption.AllDirectories))
            {
                bocadModel.CamFileContainer.AddCamFile(Path.GetDirectoryName(currCamFile), Path.GetFileName(currCamFile));
            }
        }
        #endregion
    }
}
