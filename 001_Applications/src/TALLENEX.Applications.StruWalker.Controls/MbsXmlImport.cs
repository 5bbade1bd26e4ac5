/*
 * Imports a structural model from XML, given as a file path, XML text or a memory stream, into a
 * new StruWalkerDocument. An Asynchronous... method stores the input in mInput and starts the
 * background worker, whose LoadDocument parses in invariant culture: version and units, then
 * grids, profiles, colours, weld table and buildings go into the member collections. Each building
 * then becomes a StruWalkerModel. In it, framing systems and pieces become assemblies and each
 * plate becomes an entity. The plate's solid is built from segments, field locations, or its
 * outline or profile, with holes drilled and cuts subtracted. Grid lines are added last, around
 * all models.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Color = System.Drawing.Color;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.Boolean2D;
using TALLENEX.Shared.Geometry.SolidModel;
using TALLENEX.Shared.Graphics3D;
using TALLENEX.Shared.Utility;
using StruMIS.BIMReview.Interop.MBS;
using MBS = StruMIS.BIMReview.Interop.MBS;
using TALLENEX.Shared.StruCad;

namespace TALLENEX.Applications.StruWalker.Controls
{
    /// <summary>
    /// The Read methods fill the fields below and the Create methods consume them. For that reason
    /// every Read call must finish before CreateDocumentModel runs, which LoadDocument ensures by
    /// reading everything first. BaseImport supplies mBackgroundWorker, which runs LoadDocument and
    /// receives the progress reports.
    /// </summary>
    class MbsXmlImport : BaseImport
    {
        /// <summary>
        /// Highest Version value accepted. For example, a file with Version 2.6 raises
        /// VersionNotSupportedException, while 2.5 or 1.0 goes on to be read.
        /// </summary>
        private const float MaxSupportedFileVersion = 2.5f;

        private StruWalkerDocument mDocument = null;
        /// <summary>
        /// The model currently being built. CreateDocumentModel replaces it for each building, and
        /// CreateAttributeDefinitions, CreatePieceAssembly and the entity builders all add to
        /// whichever model it holds at the time.
        /// </summary>
        private StruWalkerModel mModel = null;
        private int mFileVersion = 1;
        /// <summary>
        /// LoadDocument tests the runtime type of this value. A string is tried first as an
        /// existing path and otherwise read as XML, and a MemoryStream is decoded as UTF-8. Any
        /// other value reads nothing, so no building is collected and LoadDocument returns null.
        /// </summary>
        private object mInput = null; // can be filename, memory stream or XML text
        /// <summary>
        /// Replaced from the Units element. Only the exact text "Metric" selects metric; any other
        /// text, including "metric", stays Imperial, which later scales plate lengths and the model
        /// by 25.4.
        /// </summary>
        private UnitsOfMeasurement mUnits = UnitsOfMeasurement.Imperial;

        /// <summary>
        /// X and Y grid lines are read in ReadGridSystem but only drawn in CreateGridLines, once
        /// every model exists, because the lines are stretched over the combined bounding box of
        /// all models.
        /// </summary>
        private List<Grid> mXGrids = new List<Grid>();
        private List<Grid> mYGrids = new List<Grid>();
        /// <summary>
        /// Colour table keyed by name, where the first entry for a name wins. CreatePieceAssembly
        /// looks up each piece's Color text here, so it must be filled before any model is created.
        /// LoadDocument clears it after all buildings are converted.
        /// </summary>
        private Dictionary<string, Color> mColours = new Dictionary<string, Color>();
        /// <summary>
        /// Profiles keyed by name. A plate whose Profile text names an entry is built from that
        /// profile's outline; otherwise it is built from its own points. A repeated profile name
        /// makes Dictionary.Add throw, which the read method reports as an invalid file.
        /// </summary>
        private Dictionary<string, Profile> mProfiles = new Dictionary<string, Profile>();
        /// <summary>
        /// Weld table keyed by entry id. A repeated id, including two entries that both lack an Id
        /// and so both key as 0, throws on Add and fails the read.
        /// </summary>
        private Dictionary<short, WeldTableEntry> mWeldTable = new Dictionary<short, WeldTableEntry>();
        // Collect the the buildings first, as these contain the plates which require the data from the above 3.
        // Assemblies will be attached to the StruWalkerModels
        private List<Building> mBuildings = new List<Building>();

        /// <summary>
        /// Both constructors only pass their flags on to BaseImport; all reading state starts from
        /// the field initialisers above.
        /// </summary>
        public MbsXmlImport(bool importToExistingDocument)
            : base(importToExistingDocument)
        {
        }

        public MbsXmlImport(bool importToExistingDocument, bool useAlternateImportHandling)
            : base(importToExistingDocument, useAlternateImportHandling)
        {
        }

        /// <summary>
        /// Runs on the background worker after an Asynchronous method has set mInput. It reads
        /// everything into the member collections, then builds one model per collected building. It
        /// returns null when no building was collected, which is the case when reading was rejected
        /// before ReadBuildings added anything.
        /// </summary>
        protected override StruWalkerDocument LoadDocument()
        {
            // The file's numbers have a decimal point whatever the machine's culture.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The previous culture is saved just above and restored once reading ends, so only the
            // parsing of the input runs under the invariant culture, not the model building or the
            // caller.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            if (mInput is string)
            {
                string input = mInput.ToString();
                // A string naming an existing file is read from disk. Any other string, including
                // a path that does not exist, is handed to the XML text reader and parsed as
                // markup.
                if (File.Exists(input))
                {
                    ReadMbsXmlFile(input);
                }
                else
                {// otherwise its XML
                    this.ReadMbsTextXml(input);
                }
            }
            else if (mInput is MemoryStream stream)
            {
                this.ReadMbsXmlMemoryStream(stream);
            }
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            // Buildings are the only result of reading that decides success. Grids, profiles,
            // colours and the weld table alone produce no document.
            if (mBuildings.Count > 0)
            {
                mDocument = new StruWalkerDocument();
                // Reading reports up to 43 percent. The value 60 marks the start of model
                // building, and no further progress is reported in this method.
                this.mBackgroundWorker.ReportProgress(60, string.Empty);
                foreach (Building building in mBuildings)
                {
                    mDocument.AddModel(this.CreateDocumentModel(building));
                }
                // Tidy up
                this.mColours.Clear();
                mBuildings.Clear();
                mDocument.Units = mUnits;
                mDocument.UnitsOfMass = UnitsOfMass.Pounds;

                // Grid lines need the bounding boxes of every model and are added to the first
                // model only, so they can be created only after the loop has added all models.
                this.CreateGridLines();

                return mDocument;
            }
            else
                return null;
        }

        /// <summary>
        /// Method that allows the asynchronous reading of a file.
        /// </summary>
        /// <param name="filename"></param>
        public void AsynchronousReadMbsXmlFile(string filename)
        {
            // The input is stored before the worker starts so that LoadDocument, running on the
            // worker thread, can see it. The two methods below follow the same pattern with XML
            // text and with a stream.
            mInput = filename;
            this.mBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Method that allows the asynchronous reading of a text XML
        /// </summary>
        /// <param name="xmlText"></param>
        public void AsynchronousReadMbsTextXml(string xmlText)
        {
            mInput = xmlText;
            this.mBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Method that allows the asynchronous reading of a XML embedded in a memory stream
        /// </summary>
        /// <param name="stream"></param>
        public void AsynchronousReadMbsXmlMemoryStream(MemoryStream stream)
        {
            mInput = stream;
            this.mBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Loads the whole file into an XElement tree and runs the shared read sequence. It returns
        /// false after showing a message box when the version is above the maximum or when any
        /// exception occurs while reading the content. LoadDocument does not use the returned
        /// value; it checks whether any building was collected.
        /// </summary>
        private bool ReadMbsXmlFile(string filename)
        {
            using (StreamReader sr = new StreamReader(filename))
            {
                using (XmlTextReader reader = new XmlTextReader(sr))
                {
                    // With XmlResolver set to null, the reader resolves no external DTDs or
                    // entities while loading the file.
                    reader.XmlResolver = null;
                    XElement mbsProject = XElement.Load(reader);
                    try
                    {
                        // Version is required. A missing element gives a NullReferenceException
                        // and non-numeric text gives a FormatException, and the generic catch
                        // below reports both as an invalid file.
                        float fileVersion = Convert.ToSingle(mbsProject.Element("Version").Value);
                        if (fileVersion > MaxSupportedFileVersion)
                        {
                            throw new VersionNotSupportedException(fileVersion);
                        }

                        // Units is required as well, because a missing element throws into the
                        // generic catch. The text is compared exactly, so "Metric" gives metric,
                        // while "METRIC" or "Imperial" gives imperial.
                        string units = mbsProject.Element("Units").Value;
                        mUnits = units == "Metric" ? UnitsOfMeasurement.Metric : UnitsOfMeasurement.Imperial;
                        // Progress steps of 5, 17, 29, 36 and 43 are reported between the stages.
                        // GridSystem, Profiles and Buildings must exist or the read fails, while
                        // Colors and WeldTable are optional. Buildings go last so that their
                        // plates are read after the tables they refer to.
                        mBackgroundWorker.ReportProgress(5, string.Empty);
                        this.ReadGridSystem(mbsProject);
                        mBackgroundWorker.ReportProgress(17, string.Empty);
                        this.ReadProfiles(mbsProject);
                        mBackgroundWorker.ReportProgress(29, string.Empty);
                        this.ReadColours(mbsProject);
                        mBackgroundWorker.ReportProgress(36, string.Empty);
                        this.ReadWeldTable(mbsProject);
                        mBackgroundWorker.ReportProgress(43, string.Empty);
                        this.ReadBuildings(mbsProject);

                        return true;
                    }
                    catch (VersionNotSupportedException ex)
                    {
                        // The caption is used as a format string, with the file's version passed
                        // as argument 0 and the supported maximum as argument 1. The literal
                        // inside it is replaced, ignoring case, with ProductData.ProductName only
                        // when ProductData has been initialised.
                        var message = StruCadSystemStrings.InvalidMBSXMLFileVersionCaption;
                        if (ProductData.Initialised)
                        {
                            message = message.Replace("bim-review", ProductData.ProductName, StringComparison.InvariantCultureIgnoreCase);
                        }
                        ErrorHandler.Instance.ReportErrorMessageBoxNoLog(string.Format(message, ex.VersionNumber, MaxSupportedFileVersion));
                        return false;
                    }
                    catch (Exception)
                    {
                        // Any other failure while reading the content gets the same generic
                        // invalid-file message, and the exception itself is neither shown nor
                        // logged. Examples are a missing required element, text that fails numeric
                        // conversion, or a duplicate dictionary key.
                        ErrorHandler.Instance.ReportErrorMessageBoxNoLog(StruCadSystemStrings.InvalidMBSXMLFileCaption);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same read sequence and error reporting as ReadMbsXmlFile, but on a string
        /// already in memory. ReadMbsXmlMemoryStream also ends up here.
        /// </summary>
        private bool ReadMbsTextXml(string xmlText)
        {
            // A first character other than '<' is removed once. This strips one leading character,
            // such as the byte order mark that UTF-8 decoding keeps at the front of stream text.
            // An empty string makes First() throw.
            if (xmlText.First() != '<')
            {
                xmlText = xmlText.Remove(0, 1);
            }
            XElement mbsProject = XElement.Parse(xmlText);
            try
            {
                float fileVersion = Convert.ToSingle(mbsProject.Element("Version").Value);
                if (fileVersion > MaxSupportedFileVersion)
                {
                    throw new VersionNotSupportedException(fileVersion);
                }

                string units = mbsProject.Element("Units").Value;
                mUnits = units == "Metric" ? UnitsOfMeasurement.Metric : UnitsOfMeasurement.Imperial;
                mBackgroundWorker.ReportProgress(5, string.Empty);
                this.ReadGridSystem(mbsProject);
                mBackgroundWorker.ReportProgress(17, string.Empty);
                this.ReadProfiles(mbsProject);
                mBackgroundWorker.ReportProgress(29, string.Empty);
                this.ReadColours(mbsProject);
                mBackgroundWorker.ReportProgress(36, string.Empty);
                this.ReadWeldTable(mbsProject);
                mBackgroundWorker.ReportProgress(43, string.Empty);
                this.ReadBuildings(mbsProject);

                return true;
            }
            catch (VersionNotSupportedException ex)
            {
                var message = StruCadSystemStrings.InvalidMBSXMLFileVersionCaption;
                if (ProductData.Initialised)
                {
                    message = message.Replace("bim-review", ProductData.ProductName, StringComparison.InvariantCultureIgnoreCase);
                }
                ErrorHandler.Instance.ReportErrorMessageBoxNoLog(string.Format(message, ex.VersionNumber, MaxSupportedFileVersion));
                return false;
            }
            catch (Exception)
            {
                ErrorHandler.Instance.ReportErrorMessageBoxNoLog(StruCadSystemStrings.InvalidMBSXMLFileCaption);
                return false;
            }
        }

        /// <summary>
        /// Copies the stream from position 0 into a buffer the size of its Length, decodes the
        /// bytes as UTF-8, and hands the text to ReadMbsTextXml, whose result it returns.
        /// </summary>
        private bool ReadMbsXmlMemoryStream(MemoryStream stream)
        {
            byte[] membuffer = new byte[stream.Length];
            stream.Position = 0;
            stream.Read(membuffer, 0, (int)stream.Length);

            string xmlText = System.Text.Encoding.UTF8.GetString(membuffer);

            return this.ReadMbsTextXml(xmlText);

        }

        /// <summary>
        /// Builds one model for a building. Each framing system becomes an assembly, each of its
        /// pieces becomes a child assembly, and each plate becomes an entity. The name is the
        /// building's name when the new model has none; otherwise it is appended after a comma. A
        /// new GUID is assigned when no identifier is set.
        /// </summary>
        private StruWalkerModel CreateDocumentModel(Building building)
        {
            mModel = new StruWalkerModel(StruWalkerModel.ModelSource.MbsXml);
            if (string.IsNullOrEmpty(mModel.Name))
                mModel.Name = building.Name;
            else
                mModel.Name += "," + building.Name;
            if (string.IsNullOrEmpty(mModel.Identifier))
                mModel.Identifier = Guid.NewGuid().ToString();
            // The attribute definitions are registered before any SetAttribute call on this
            // model's assemblies and entities, so every standard name already has its type when
            // values arrive.
            this.CreateAttributeDefinitions();
            // Bit of cheat here, as we know the MBS import is going into a new document create attributes.
            foreach (FramingSystem framingSystem in building.FramingSystems)
            {
                Assembly bimAssembly = new Assembly(mModel);
                // Attribute names must match the definitions in CreateAttributeDefinitions
                // exactly, including the spaces around " ID ".
                bimAssembly.SetAttribute(" ID ", framingSystem.FramingSystemID);
                bimAssembly.SetAttribute("Name", framingSystem.Name);
                bimAssembly.SetAttribute("BodyType", Body.BodyType.Assembly);
                bimAssembly.SetAttribute("Kind", framingSystem.Kind);
                bimAssembly.SetAttribute("Number Of Pieces", framingSystem.NumberOfPieces);
                bimAssembly.SetAttribute("FileAttachments", new FileListAttribute());
                // A framing system without a Pieces list gets an empty assembly. Its pieces are
                // cleared once converted, and LoadDocument then releases the buildings as well.
                if (framingSystem.Pieces != null)
                {
                    foreach (Piece piece in framingSystem.Pieces)
                    {
                        this.CreatePieceAssembly(piece, bimAssembly);
                    }
                    // Tidy up some memory
                    framingSystem.Pieces.Clear();
                }
                mModel.AddAssembly(bimAssembly);
            }
            // Tidy up some memory
            building.FramingSystems.Clear();
            
            // For imperial input the model gets a uniform scale of 25.4 on all three axes. The
            // plate solids themselves are built from the file's raw coordinates.
            if (mUnits == UnitsOfMeasurement.Imperial)
            {
                mModel.ModelScale = 25.4 * Vector3.One;
            }

            return mModel;
        }
        #region Read Methods

        /// <summary>
        /// Collects XGrid and YGrid entries from anywhere under the required GridSystem element,
        /// because Descendants also finds nested ones. A missing Id, Name or Locate falls back to
        /// 0, empty or 0.0. A value that is present but empty or non-numeric throws and fails the
        /// read.
        /// </summary>
        private void ReadGridSystem(XElement mbsProject)
        {
            foreach (XElement xGrids in mbsProject.Element("GridSystem").Descendants("XGrid"))
            {
                Grid grid = new Grid();
                XElement val = xGrids.Element("Id");
                grid.GridID = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;
                val = xGrids.Element("Name");
                grid.Name = (val != null) ? val.Value : string.Empty;
                val = xGrids.Element("Locate");
                grid.Locate = (val != null) ? Convert.ToDouble(val.Value) : 0.0;
                mXGrids.Add(grid);
            }
            foreach (XElement yGrids in mbsProject.Element("GridSystem").Descendants("YGrid"))
            {
                Grid grid = new Grid();
                XElement val = yGrids.Element("Id");
                grid.GridID = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;
                val = yGrids.Element("Name");
                grid.Name = (val != null) ? val.Value : string.Empty;
                val = yGrids.Element("Locate");
                grid.Locate = (val != null) ? Convert.ToDouble(val.Value) : 0.0;
                mYGrids.Add(grid);
            }
        }

        /// <summary>
        /// Optional colour table. Each channel is read as a short and clamped at 255, so Red 300
        /// becomes 255. A value outside the Int16 range throws OverflowException in Convert.ToInt16
        /// and fails the read.
        /// </summary>
        private void ReadColours(XElement mbsProject)
        {
            XElement colorsElement = mbsProject.Element("Colors");
            if (colorsElement != null)
            {
                foreach (XElement colr in colorsElement.Descendants("Color"))
                {
                    XElement val = colr.Element("Name");
                    string name = (val != null) ? val.Value : string.Empty;
                    val = colr.Element("Red");
                    short temp = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;
                    byte red = (temp <= 255) ? (Byte)temp : (Byte)255;
                    val = colr.Element("Green");
                    temp = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;
                    byte green = (temp <= 255) ? (Byte)temp : (Byte)255;
                    val = colr.Element("Blue");
                    temp = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;
                    byte blue = (temp <= 255) ? (Byte)temp : (Byte)255;
                    // Now add the colour.
                    if (!mColours.ContainsKey(name))
                    {
                        mColours.Add(name, Color.FromArgb(red, green, blue));
                    }
                }

            }
        }

        /// <summary>
        /// Each profile's outline points and insertion points are keyed by their Id. A repeated id
        /// within one profile, or a repeated profile name, throws. The solid builders later need
        /// the insertion point with Id 1 for any profile they use.
        /// </summary>
        private void ReadProfiles(XElement mbsProject)
        {
            foreach (XElement prof in mbsProject.Element("Profiles").Descendants("Profile"))
            {
                Profile profile = new Profile();
                XElement val = prof.Element("Id");
                profile.ProfileID = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;
                val = prof.Element("Name");
                profile.Name = (val != null) ? val.Value : string.Empty;
                val = prof.Element("NumberOfPoints");
                profile.NumberOfPoints = (val != null) ? Convert.ToInt16(val.Value) : (short)0;

                profile.Points = new Dictionary<short, Point>();
                // Every profile must contain a Points element; one without it throws here and
                // fails the whole read.
                foreach (XElement points in prof.Element("Points").Descendants("Point"))
                {
                    val = points.Element("Id");
                    short index = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;

                    Point point = new Point();
                    val = points.Element("X");
                    point.X = (val != null) ? Convert.ToDouble(val.Value) : 0.0;
                    val = points.Element("Y");
                    point.Y = (val != null) ? Convert.ToDouble(val.Value) : 0.0;
                    val = points.Element("Z");
                    point.Z = (val != null) ? Convert.ToDouble(val.Value) : 0.0;


                    profile.Points.Add(index, point);
                }
                profile.InsertionPoints = new Dictionary<Int16, Point>();
                // InsertionPoint elements are gathered from anywhere inside the profile, not only
                // under a particular parent element.
                foreach (XElement insertPoints in prof.Descendants("InsertionPoint"))
                {
                    val = insertPoints.Element("Id");
                    Int16 index = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;

                    Point insertPoint = new Point();
                    val = insertPoints.Element("X");
                    insertPoint.X = (val != null) ? Convert.ToDouble(val.Value) : 0.0;
                    val = insertPoints.Element("Y");
                    insertPoint.Y = (val != null) ? Convert.ToDouble(val.Value) : 0.0;
                    val = insertPoints.Element("Z");
                    insertPoint.Z = (val != null) ? Convert.ToDouble(val.Value) : 0.0;

                    profile.InsertionPoints.Add(index, insertPoint);
                }
                // The profile name is the key that plates refer to through their Profile text.
                mProfiles.Add(profile.Name, profile);

            }
        }

        /// <summary>
        /// Optional. Entries are keyed by Id, with a missing Id keyed as 0. Size is parsed as a
        /// float and Type is kept as text.
        /// </summary>
        private void ReadWeldTable(XElement mbsProject)
        {
            XElement weldTableElement = mbsProject.Element("WeldTable");
            if (weldTableElement != null)
            {
                foreach (XElement weldTable in weldTableElement.Descendants("Weld"))
                {
                    WeldTableEntry entry = new WeldTableEntry();
                    XElement val = weldTable.Element("Name");
                    entry.Name = (val != null) ? val.Value : string.Empty;
                    val = weldTable.Element("Id");
                    entry.WeldTableEntryID = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;
                    val = weldTable.Element("Size");
                    entry.Size = (val != null) ? Convert.ToSingle(val.Value) : 0.0f;
                    val = weldTable.Element("Type");
                    entry.Type = (val != null) ? val.Value : string.Empty;

                    mWeldTable.Add(entry.WeldTableEntryID, entry);
                }
            }
        }

        /// <summary>
        /// Every Building below the required Buildings element is read together with its framing
        /// systems, pieces and plates. The building is appended to mBuildings only after its whole
        /// subtree has parsed.
        /// </summary>
        private void ReadBuildings(XElement mbsProject)
        {
            foreach (XElement build in mbsProject.Element("Buildings").Descendants("Building"))
            {
                XElement val = build.Element("Id");
                MBS.Building mbsBuilding = new MBS.Building()
                {
                    BuildingID = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0,
                };
                val = build.Element("Name");
                mbsBuilding.Name = (val != null) ? val.Value : string.Empty;

                mbsBuilding.FramingSystems = new List<MBS.FramingSystem>();
                this.ReadFramingSystem(build, mbsBuilding);
                mBuildings.Add(mbsBuilding);
            }
        }

        /// <summary>
        /// Requires a FramingSystems element under every building. NumberOfPieces is stored as
        /// given and becomes an attribute, while the list holds the Piece elements actually found.
        /// </summary>
        private void ReadFramingSystem(XElement building, MBS.Building model)
        {
            foreach (XElement framingSystem in building.Element("FramingSystems").Descendants("FramingSystem"))
            {
                MBS.FramingSystem mbsFramingSystem = new MBS.FramingSystem();
                XElement val = framingSystem.Element("Id");
                mbsFramingSystem.FramingSystemID = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;
                val = framingSystem.Element("Name");
                mbsFramingSystem.Name = (val != null) ? val.Value : string.Empty;
                val = framingSystem.Element("Kind");
                mbsFramingSystem.Kind = (val != null) ? val.Value : string.Empty;
                val = framingSystem.Element("NumberOfPieces");
                mbsFramingSystem.NumberOfPieces = (val != null) ? Convert.ToInt16(val.Value) : (short)0;
                // Components is in GraitecModelExchange we don't need it.
                mbsFramingSystem.Pieces = new List<MBS.Piece>();
                this.ReadPiece(framingSystem, mbsFramingSystem);
                model.FramingSystems.Add(mbsFramingSystem);
            }

        }

        /// <summary>
        /// Requires a Pieces element under every framing system. A piece's Color text is the key
        /// later looked up in mColours, with a missing Color read as empty.
        /// </summary>
        private void ReadPiece(XElement framingSystem, MBS.FramingSystem frame)
        {
            foreach (XElement piece in framingSystem.Element("Pieces").Descendants("Piece"))
            {
                MBS.Piece mbsPiece = new MBS.Piece();
                XElement val = piece.Element("Id");
                mbsPiece.PieceID = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;
                val = piece.Element("Mark");
                mbsPiece.Mark = (val != null) ? val.Value : string.Empty;
                val = piece.Element("Kind");
                mbsPiece.Kind = (val != null) ? val.Value : string.Empty;
                val = piece.Element("Color");
                mbsPiece.Color = (val != null) ? val.Value : string.Empty;
                val = piece.Element("Type");
                mbsPiece.Type = (val != null) ? val.Value : string.Empty;
                val = piece.Element("NumberOfPlates");
                mbsPiece.NumberOfPlates = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;
                mbsPiece.Plates = new List<MBS.Plate>();
                this.ReadPlate(piece, mbsPiece);
                frame.Pieces.Add(mbsPiece);
            }

        }

        /// <summary>
        /// Reads the Plate descendants of the required Plates element. The Points, Holes,
        /// Platemarks, Welds and Cuts elements are required, and a missing one throws. Debug,
        /// FieldGeometry, Segments and UserAttributes are optional. Empty text converts to 0.0 only
        /// for Length and for the segment ProfileStart and ProfileEnd; everywhere else it throws.
        /// </summary>
        private void ReadPlate(XElement piece, MBS.Piece entity)
        {
            foreach (XElement xElemPlate in piece.Element("Plates").Descendants("Plate"))
            {
                Plate plate = new Plate();
                XElement val = xElemPlate.Element("Id");
                plate.PlateID = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;
                val = xElemPlate.Element("Partname");
                plate.Partname = (val != null) ? val.Value : string.Empty; ;
                val = xElemPlate.Element("Mark");
                plate.Mark = (val != null) ? val.Value : string.Empty;
                val = xElemPlate.Element("Kind");
                plate.Kind = (val != null) ? val.Value : string.Empty;
                val = xElemPlate.Element("Profile");
                plate.Profile = (val != null) ? val.Value : string.Empty;
                val = xElemPlate.Element("SteelYield");
                plate.SteelYield = (val != null) ? Convert.ToDouble(val.Value) : 0.0;
                val = xElemPlate.Element("Width");
                plate.Width = (val != null) ? Convert.ToDouble(val.Value) : 0.0;
                val = xElemPlate.Element("Length");
                // An empty Length element reads as 0.0 instead of throwing.
                plate.Length = (val != null && val.Value != string.Empty) ? Convert.ToDouble(val.Value) : 0.0;
                val = xElemPlate.Element("Length2");
                plate.Length2 = (val != null) ? Convert.ToDouble(val.Value) : 0.0;
                val = xElemPlate.Element("Thickness");
                plate.Thickness = (val != null) ? Convert.ToDouble(val.Value) : 0.0;
                val = xElemPlate.Element("StockClass");
                plate.StockClass = (val != null) ? val.Value : string.Empty;
                val = xElemPlate.Element("StartSlotID");
                plate.StartSlotID = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;
                val = xElemPlate.Element("EndSlotID");
                plate.EndSlotID = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;


                // Create Debug structure
                plate.Debug = ReadDebug(xElemPlate.Element("Debug"));

                // Thickness Vectors are derived from the Platemarks, so no actual need to populate this.
                foreach (XElement thickVector in xElemPlate.Descendants("ThicknessVector"))
                {
                    Point point = new Point();
                    val = thickVector.Element("X");
                    point.X = (val != null) ? Convert.ToDouble(val.Value) : 0.0;
                    val = thickVector.Element("Y");
                    point.Y = (val != null) ? Convert.ToDouble(val.Value) : 0.0;
                    val = thickVector.Element("Z");
                    point.Z = (val != null) ? Convert.ToDouble(val.Value) : 0.0;

                    // When several ThicknessVector elements are present, the last one found wins.
                    plate.ThicknessVector = point;
                }
                val = xElemPlate.Element("NumberOfPoints");
                plate.NumberOfPoints = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;

                plate.Points = new Dictionary<Int16, Point>();
                foreach (XElement xElemPoints in xElemPlate.Element("Points").Descendants("Point"))
                {
                    val = xElemPoints.Element("Id");
                    Int16 index = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;

                    Point point = new Point();
                    val = xElemPoints.Element("X");
                    point.X = (val != null) ? Convert.ToDouble(val.Value) : 0.0;
                    val = xElemPoints.Element("Y");
                    point.Y = (val != null) ? Convert.ToDouble(val.Value) : 0.0;
                    val = xElemPoints.Element("Z");
                    point.Z = (val != null) ? Convert.ToDouble(val.Value) : 0.0;

                    plate.Points.Add(index, point);
                }
                // Field Geometry
                val = xElemPlate.Element("FieldGeometry");
                if (val != null)
                {
                    plate.FieldGeometry = new FieldGeometry();
                    // NumberOfFieldLocations from the file, rather than the count of FieldLocation
                    // elements, is what CreatePlateEntity tests to choose the field-location
                    // builder.
                    XElement fieldNumber = val.Element("NumberOfFieldLocations");
                    plate.FieldGeometry.NumberOfFieldLocations = (fieldNumber != null) ? Convert.ToInt16(fieldNumber.Value) : (Int16)0;
                    plate.FieldGeometry.FieldLocations = new Dictionary<short, FieldLocation>();
                    // FieldLocation elements and their Point children are found at any depth.
                    // Locations are keyed by Id, and a repeated Id throws.
                    foreach (XElement location in val.Descendants("FieldLocation"))
                    {
                        MBS.FieldLocation fieldLocation = new MBS.FieldLocation();
                        XElement id = location.Element("Id");
                        fieldLocation.FieldLocationID = (id != null) ? Convert.ToInt16(id.Value) : (Int16)0;
                        id = location.Element("NumberOfPoints");
                        fieldLocation.NumberOfPoints = (id != null) ? Convert.ToInt16(id.Value) : (Int16)0;
                        fieldLocation.Points = new Dictionary<Int16, Point>();
                        foreach (XElement point in location.Descendants("Point"))
                        {
                            id = point.Element("Id");
                            Int16 index = (id != null) ? Convert.ToInt16(id.Value) : (Int16)0;

                            Point fieldLocationPoint = new Point();
                            id = point.Element("X");
                            fieldLocationPoint.X = (id != null) ? Convert.ToDouble(id.Value) : 0.0;
                            id = point.Element("Y");
                            fieldLocationPoint.Y = (id != null) ? Convert.ToDouble(id.Value) : 0.0;
                            id = point.Element("Z");
                            fieldLocationPoint.Z = (id != null) ? Convert.ToDouble(id.Value) : 0.0;

                            fieldLocation.Points.Add(index, fieldLocationPoint);
                        }
                        plate.FieldGeometry.FieldLocations.Add(fieldLocation.FieldLocationID, fieldLocation);
                    }
                }
                // Holes
                val = xElemPlate.Element("NumberOfHoles");
                // The NumberOf counts are copied as given and written to attributes, while the
                // lists hold the elements actually present. NumberOfCuts also decides whether
                // CreatePlateSolid subtracts cuts.
                plate.NumberOfHoles = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;
                plate.Holes = new List<Hole>();
                this.ReadHole(xElemPlate, plate);
                // PlateMarks
                val = xElemPlate.Element("NumberOfPlatemarks");
                plate.NumberOfPlatemarks = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;
                plate.Platemarks = new List<Platemarks>();
                this.ReadPlatemarks(xElemPlate, plate);
                // Welds
                val = xElemPlate.Element("NumberOfWelds");
                plate.NumberOfWelds = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;
                plate.Welds = new List<Weld>();
                this.ReadWeld(xElemPlate, plate);
                // Cuts
                val = xElemPlate.Element("NumberOfCuts");
                plate.NumberOfCuts = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;
                plate.Cuts = new List<Cut>();
                this.ReadCut(xElemPlate, plate);

                // Segments
                val = xElemPlate.Element("Segments");
                // A Segments element with at least one Segment makes CreatePlateEntity build the
                // plate with CreateSegmentedPlateSolid. An element with no Segment leaves an empty
                // list, and the other builders are used.
                if (val != null)
                {
                    plate.Segments = new List<Segment>();
                    XElement numSegments = val.Element("NumberOfSegments");
                    plate.NumberOfSegments = (numSegments != null) ? Convert.ToInt16(numSegments.Value) : (Int16)0;
                    foreach (XElement segment in val.Descendants("Segment"))
                    {
                        MBS.Segment mbsSegment = new MBS.Segment();
                        XElement id = segment.Element("Id");
                        mbsSegment.SegmentID = (id != null) ? Convert.ToInt16(id.Value) : (Int16)0;
                        id = segment.Element("NumberOfPoints");
                        mbsSegment.NumberOfPoints = (id != null) ? Convert.ToInt16(id.Value) : (Int16)0;
                        id = segment.Element("ProfileStart");
                        // Missing or blank ProfileStart and ProfileEnd read as 0. When both are 0,
                        // the segment takes the whole profile.
                        mbsSegment.ProfileStart = (id != null && !string.IsNullOrWhiteSpace(id.Value)) ? Convert.ToDouble(id.Value) : 0.0;
                        id = segment.Element("ProfileEnd");
                        mbsSegment.ProfileEnd = (id != null && !string.IsNullOrWhiteSpace(id.Value)) ? Convert.ToDouble(id.Value) : 0.0;
                        mbsSegment.Points = new Dictionary<Int16, Point>();
                        // Points are keyed by Id. CreateSegmentedPlateSolid reads segment points 1
                        // to 4 by key, so a segment used with a profile needs those ids.
                        foreach (XElement point in segment.Descendants("Point"))
                        {
                            id = point.Element("Id");
                            Int16 index = (id != null) ? Convert.ToInt16(id.Value) : (Int16)0;

                            Point fieldLocationPoint = new Point();
                            id = point.Element("X");
                            fieldLocationPoint.X = (id != null) ? Convert.ToDouble(id.Value) : 0.0;
                            id = point.Element("Y");
                            fieldLocationPoint.Y = (id != null) ? Convert.ToDouble(id.Value) : 0.0;
                            id = point.Element("Z");
                            fieldLocationPoint.Z = (id != null) ? Convert.ToDouble(id.Value) : 0.0;

                            mbsSegment.Points.Add(index, fieldLocationPoint);
                        }
                        plate.Segments.Add(mbsSegment);
                    }


                }
                // Read User Attributes if they exist
                val = xElemPlate.Element("UserAttributes");
                // Every descendant at any depth becomes a key by its local name. A parent
                // element's Value concatenates the text of all its children, so nested elements
                // yield both the parent and each child. A repeated name throws on Add.
                if (val != null)
                {
                    plate.UserAttributes = new Dictionary<string, string>();
                    foreach (XElement userAttributes in val.Descendants())
                    {
                        string key = userAttributes.Name.LocalName;
                        string att = userAttributes.Value;
                        plate.UserAttributes.Add(key, att);
                    }
                }
                entity.Plates.Add(plate);
            }
        }

        /// <summary>
        /// A missing Debug element yields a Debug with zero ids and an empty file name rather than
        /// null.
        /// </summary>
        private MBS.Debug ReadDebug(XElement debugElement)
        {
            MBS.Debug debug = new MBS.Debug();
            if (debugElement != null)
            {
                XElement val = debugElement.Element("FileId");

                debug.FileID = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;
                val = debugElement.Element("FileName");
                debug.Filename = (val != null) ? val.Value : string.Empty;
                val = debugElement.Element("UniqueId");
                debug.UniqueID = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;
            }
            return debug;
        }

        /// <summary>
        /// Only the direct Hole children of the required Holes element are read. This keeps the
        /// Hole elements nested inside a Bolt's Holes list out of the plate's hole list, which a
        /// Descendants search would pick up.
        /// </summary>
        private void ReadHole(XElement plate, Plate plateEntity)
        {
            foreach (XElement xElemHole in plate.Element("Holes").Elements("Hole"))
            {
                Hole hole = new Hole();

                XElement val = xElemHole.Element("Id");
                hole.HoleID = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;
                val = xElemHole.Element("Type");
                hole.Type = (val != null) ? val.Value : string.Empty;
                val = xElemHole.Element("Purpose");
                hole.Purpose = (val != null) ? val.Value : string.Empty;
                val = xElemHole.Element("BoltingId");
                hole.BoltingID = (val != null) ? Convert.ToInt32(val.Value) : 0;


                // an odd bit of the file where the Point1 and Point2 need to consome 4 entities if a slot
                foreach (XElement xPoint1 in xElemHole.Descendants("Point1"))
                {
                    val = xPoint1.Element("Id");
                    Int16 index = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;

                    Point point = new Point();
                    val = xPoint1.Element("X");
                    point.X = (val != null) ? Convert.ToDouble(val.Value) : 0.0;
                    val = xPoint1.Element("Y");
                    point.Y = (val != null) ? Convert.ToDouble(val.Value) : 0.0;
                    val = xPoint1.Element("Z");
                    point.Z = (val != null) ? Convert.ToDouble(val.Value) : 0.0;

                    // Point1 is searched among all descendants of the hole, and the last one found
                    // sets the value. A hole with no Point1 keeps its default, which
                    // CreatePlateEntity still reads.
                    hole.Point1 = new KeyValuePair<short, Point>(index, point);
                }
                foreach (XElement xPoint2 in xElemHole.Descendants("Point2"))
                {
                    val = xPoint2.Element("Id");
                    Int16 index = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;

                    Point point = new Point();
                    val = xPoint2.Element("X");
                    point.X = (val != null) ? Convert.ToDouble(val.Value) : 0.0;
                    val = xPoint2.Element("Y");
                    point.Y = (val != null) ? Convert.ToDouble(val.Value) : 0.0;
                    val = xPoint2.Element("Z");
                    point.Z = (val != null) ? Convert.ToDouble(val.Value) : 0.0;

                    hole.Point2 = new KeyValuePair<short, Point>(index, point);
                }

                val = xElemHole.Element("Diameter");
                hole.Diameter = (val != null) ? Convert.ToDouble(val.Value) : 0.0;
                // As with Point1, the last DrillVector found anywhere in the hole wins.
                foreach (XElement drillVector in xElemHole.Descendants("DrillVector"))
                {
                    Point point = new Point();
                    val = drillVector.Element("X");
                    point.X = (val != null) ? Convert.ToDouble(val.Value) : 0.0;
                    val = drillVector.Element("Y");
                    point.Y = (val != null) ? Convert.ToDouble(val.Value) : 0.0;
                    val = drillVector.Element("Z");
                    point.Z = (val != null) ? Convert.ToDouble(val.Value) : 0.0;

                    hole.DrillVector = point;
                }
                // The Bolt element is optional; a hole without one keeps no bolt data.
                XElement xElemBolt = xElemHole.Element("Bolt");
                if (xElemBolt != null)
                {
                    hole.Bolt = ReadBolt(xElemBolt);
                }

                plateEntity.Holes.Add(hole);
            }

        }

        /// <summary>
        /// A Bolt must contain a Holes element. Each Hole in it is parsed as a whole number and
        /// kept in document order.
        /// </summary>
        private Bolt ReadBolt(XElement boltElement)
        {
            Bolt bolt = new Bolt();
            XElement val = boltElement.Element("Type");
            bolt.Type = (val != null) ? val.Value : string.Empty;
            val = boltElement.Element("Partname");
            bolt.PartName = (val != null) ? val.Value : string.Empty;
            val = boltElement.Element("Diameter");
            bolt.Diameter = (val != null) ? Convert.ToDouble(val.Value) : 0.0;
            val = boltElement.Element("Length");
            bolt.Length = (val != null) ? Convert.ToDouble(val.Value) : 0.0;
            // Concern is that this doesn't actually link to the right thing.
            bolt.Holes = new List<int>();
            foreach (XElement val2 in boltElement.Element("Holes").Descendants("Hole"))
            {
                bolt.Holes.Add(Convert.ToInt32(val2.Value));
            }

            return bolt;

        }

        /// <summary>
        /// Requires a Platemarks element; a plate without one throws and fails the whole read.
        /// </summary>
        private void ReadPlatemarks(XElement plate, Plate plateEntity)
        {
            foreach (XElement platemarks in plate.Element("Platemarks").Descendants("Platemark"))
            {
            }
        }

        /// <summary>
        /// Requires a Welds element. Point1 and Point2 here are looked up as direct children only,
        /// unlike ReadHole's descendant search.
        /// </summary>
        private void ReadWeld(XElement plate, Plate plateEntity)
        {
            foreach (XElement xElemWeld in plate.Element("Welds").Descendants("Weld"))
            {
                Weld weld = new Weld();
                XElement val = xElemWeld.Element("Id");
                weld.WeldID = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;
                val = xElemWeld.Element("WeldTableId");
                weld.WeldTableID = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;
                // Mmmm, this is a strange shape, it appears that you have a Point1 and a Point2, but don't think any further then that.

                XElement xElemPoint = xElemWeld.Element("Point1");
                // A missing Point1 or Point2 leaves that pair at its default value.
                if (xElemPoint != null)
                {
                    val = xElemPoint.Element("Id");
                    Int16 index = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;

                    Point point = new Point();
                    val = xElemPoint.Element("X");
                    point.X = (val != null) ? Convert.ToDouble(val.Value) : 0.0;
                    val = xElemPoint.Element("Y");
                    point.Y = (val != null) ? Convert.ToDouble(val.Value) : 0.0;
                    val = xElemPoint.Element("Z");
                    point.Z = (val != null) ? Convert.ToDouble(val.Value) : 0.0;

                    weld.Point1 = new KeyValuePair<Int16, Point>(index, point);
                }

                xElemPoint = xElemWeld.Element("Point2");
                if (xElemPoint != null)
                {
                    val = xElemPoint.Element("Id");
                    Int16 index = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;

                    Point point = new Point();
                    val = xElemPoint.Element("X");
                    point.X = (val != null) ? Convert.ToDouble(val.Value) : 0.0;
                    val = xElemPoint.Element("Y");
                    point.Y = (val != null) ? Convert.ToDouble(val.Value) : 0.0;
                    val = xElemPoint.Element("Z");
                    point.Z = (val != null) ? Convert.ToDouble(val.Value) : 0.0;

                    weld.Point2 = new KeyValuePair<Int16, Point>(index, point);
                }
                // Other junk
                val = xElemWeld.Element("Plate1");
                // Plate1 and Plate2 hold plate ids as shorts.
                weld.Plate1 = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;
                val = xElemWeld.Element("Plate2");
                weld.Plate2 = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;
                plateEntity.Welds.Add(weld);
            }
        }

        /// <summary>
        /// Every cut needs a Points element. Its points, keyed by Id, form the outline that
        /// CreatePlateSolid extrudes into a cutting tool.
        /// </summary>
        private void ReadCut(XElement plate, Plate plateEntity)
        {
            foreach (XElement xElemCut in plate.Element("Cuts").Descendants("Cut"))
            {
                Cut cut = new Cut();
                XElement val = xElemCut.Element("Id");
                cut.CutID = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;
                val = xElemCut.Element("Kind");
                cut.Kind = (val != null) ? val.Value : string.Empty;
                val = xElemCut.Element("NumberOfPoints");
                cut.NumberOfPoints = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;
                cut.Points = new Dictionary<short, Point>();
                // Point order within the dictionary is the document order of the Point elements,
                // and that order becomes the polygon order of the tool outline.
                foreach (XElement xElemPoint in xElemCut.Element("Points").Descendants("Point"))
                {
                    val = xElemPoint.Element("Id");
                    Int16 index = (val != null) ? Convert.ToInt16(val.Value) : (Int16)0;

                    Point point = new Point();
                    val = xElemPoint.Element("X");
                    point.X = (val != null) ? Convert.ToDouble(val.Value) : 0.0;
                    val = xElemPoint.Element("Y");
                    point.Y = (val != null) ? Convert.ToDouble(val.Value) : 0.0;
                    val = xElemPoint.Element("Z");
                    point.Z = (val != null) ? Convert.ToDouble(val.Value) : 0.0;

                    cut.Points.Add(index, point);
                }
                plateEntity.Cuts.Add(cut);
            }
        }

        /// <summary>
        /// Registers the attribute names and types that the assemblies and entities set later, and
        /// is called once for each new model from CreateDocumentModel. User attribute names not
        /// listed here are added as strings in CreatePlateEntity when first met.
        /// </summary>
        private void CreateAttributeDefinitions()
        {
            // Attribute Names needed at the Assembly Level;
            mModel.AddAttributeDefinition(" ID ", typeof(short));
            mModel.AddAttributeDefinition("Name", typeof(string));
            mModel.AddAttributeDefinition("Kind", typeof(string));
            mModel.AddAttributeDefinition("BodyType", typeof(Body.BodyType));
            mModel.AddAttributeDefinition("Number Of Pieces", typeof(short));

            // Attribute Names needed at the Part Assembly Level - THERE SHOULD ONLY ATTRIBUTES COMMON TO EVERY PART
            mModel.AddAttributeDefinition("Parent ID", typeof(short));
            mModel.AddAttributeDefinition("Parent Mark", typeof(string));
            mModel.AddAttributeDefinition("Parent Kind", typeof(string));
            mModel.AddAttributeDefinition("Color", typeof(string));
            mModel.AddAttributeDefinition("Parent Color", typeof(string));
            mModel.AddAttributeDefinition("Parent Type", typeof(string));

            // Attribute Names needed for each Entity.
            mModel.AddAttributeDefinition("Part Name", typeof(string));
            mModel.AddAttributeDefinition("Stock Size", typeof(string));
            mModel.AddAttributeDefinition("Stock Class", typeof(string));
            mModel.AddAttributeDefinition("Mark", typeof(string));
            mModel.AddAttributeDefinition("Profile", typeof(string));
            mModel.AddAttributeDefinition("Steel Yield", typeof(double));
            mModel.AddAttributeDefinition("Width", typeof(Length));
            mModel.AddAttributeDefinition("Length", typeof(Length));
            mModel.AddAttributeDefinition("Length2", typeof(Length));
            mModel.AddAttributeDefinition("Thickness", typeof(Length));
            mModel.AddAttributeDefinition("Grade", typeof(string));
            mModel.AddAttributeDefinition("Number Of Holes", typeof(short));
            mModel.AddAttributeDefinition("Number Of Platemarks", typeof(short));
            mModel.AddAttributeDefinition("Number Of Welds", typeof(short));
            mModel.AddAttributeDefinition("Number Of Cuts", typeof(short));
            mModel.AddAttributeDefinition("Diameter", typeof(double));
            mModel.AddAttributeDefinition("Type", typeof(string));
            mModel.AddAttributeDefinition("Weld Table ID", typeof(short));
            mModel.AddAttributeDefinition("Plate1", typeof(short));
            mModel.AddAttributeDefinition("Plate2", typeof(short));
        }

        /// <summary>
        /// Creates an assembly for one piece. It adds an entity for each plate that has points and
        /// yields a solid, and parents the assembly under its framing-system assembly. A plate
        /// whose solid comes back null is left out without any report.
        /// </summary>
        private void CreatePieceAssembly(MBS.Piece piece, Assembly frame)
        {
            Assembly pieceAssembly = new Assembly(this.mModel);
            pieceAssembly.SetAttribute(" ID ", piece.PieceID);
            pieceAssembly.SetAttribute("Mark", piece.Mark);
            pieceAssembly.SetAttribute("Kind", piece.Kind);
            pieceAssembly.SetAttribute("Color", piece.Color);
            pieceAssembly.SetAttribute("Type", piece.Type);
            pieceAssembly.SetAttribute("FileAttachments", new FileListAttribute());
            if (piece.Plates != null)
            {
                foreach (Plate plate in piece.Plates)
                {
                    if (plate.Points != null)
                    {
                        Entity plateEntity = this.CreatePlateEntity(plate);
                        if (plateEntity != null)
                        {
                            // Now change the colour of the plate if I can.
                            if (mColours.ContainsKey(piece.Color))
                            {
                                // The colour is applied only when the piece's colour name exists
                                // in the table read from Colors; otherwise the entity keeps its
                                // default colour.
                                plateEntity.SetInitialColor(mColours[piece.Color]);

                            }
                            plateEntity.SetDisplayDefaults();
                            pieceAssembly.AddEntity(plateEntity);
                        }
                    }
                }
                // Tidy up some memory
                piece.Plates.Clear();
            }
            // The piece assembly is linked to its framing system through ParentAssembly, and is
            // also added to the model directly.
            pieceAssembly.ParentAssembly = frame;
            mModel.AddAssembly(pieceAssembly);
        }

        /// <summary>
        /// Chooses a geometry builder in a fixed order: segments first, then field locations, then
        /// the plain outline or profile. It then drills the holes, sets the attributes and adds the
        /// entity to mModel. It returns null only when the builder returned null.
        /// </summary>
        private Entity CreatePlateEntity(Plate plate)
        {
            Matrix4 transform = Matrix4.Identity;
            BrepSolid solid = null;
            // Create Faces then create Solid.
            if (plate.Segments != null && plate.Segments.Count > 0)
            {
                // The transform out parameter receives the placement used for the solid. The solid
                // is already moved into position by the builder.
                solid = CreateSegmentedPlateSolid(plate, out transform);
            }
            else if (plate.FieldGeometry.NumberOfFieldLocations > 0)
            {
                // Field locations are tested only when there are no segments, so a plate with both
                // is built from its segments.
                solid = this.CreateFieldedPlateSolid(plate);
            }
            else
            {
                solid = this.CreatePlateSolid(plate, out transform);
            }
            // A null solid drops the plate before any attribute or hole work is done.
            if (solid == null)
            {
                return null;
            }

            // Attribute lengths are converted here. Imperial values are multiplied by 25.4, so
            // Width 12 becomes 304.8, while metric values pass through unchanged.
            Length width = (Length)(mUnits == UnitsOfMeasurement.Imperial ? 25.4 * plate.Width : plate.Width);
            Length length = (Length)(mUnits == UnitsOfMeasurement.Imperial ? 25.4 * plate.Length : plate.Length);
            Length length2 = (Length)(mUnits == UnitsOfMeasurement.Imperial ? 25.4 * plate.Length2 : plate.Length2);
            Length thickness = (Length)(mUnits == UnitsOfMeasurement.Imperial ? 25.4 * plate.Thickness : plate.Thickness);

            // Now Create the holes - Order of Drilling holes errors will occur if drilled from bot faces.
            if (plate.Holes != null)
            {
                // Each hole is drilled as two half drills, one from each side of the plate, which
                // meet inside it.
                foreach (Hole hole in plate.Holes)
                {
                    Hole workingHole = hole;
                    double radius = workingHole.Diameter / 2;
                    var pos1 = new Vector3(workingHole.Point1.Value.X, workingHole.Point1.Value.Y, workingHole.Point1.Value.Z);
                    var pos2 = new Vector3(workingHole.Point2.Value.X, workingHole.Point2.Value.Y, workingHole.Point2.Value.Z);
                    var direction = new Vector3(workingHole.DrillVector.X, workingHole.DrillVector.Y, workingHole.DrillVector.Z);
                    // endPoint starts one plate thickness along the drill vector from Point1. It
                    // is the start of the second drill, which comes from the far side.
                    var endPoint = pos1 + direction * plate.Thickness;
                    Face returnedFace;
                    double? distance;
                    // Point1 is moved forward along the drill direction onto the nearest planar
                    // face hit by a ray; with no hit it stays where it is. For example, Point1 at
                    // z -1, direction +z and a face at z 0 give distance 1 and move pos1 to z 0.
                    distance = this.FindDistanceToNearestPlane(solid, pos1, direction, out returnedFace);
                    if (distance != null)
                    {
                        // We need to move the pos1 point to account for multiple holes. 
                        pos1 += direction * (double)distance;
                    }

                    // The far-side start is moved back along the reversed direction onto the
                    // nearest face hit from endPoint, so both drills begin on the current surface
                    // of the solid.
                    distance = this.FindDistanceToNearestPlane(solid, endPoint, -direction, out returnedFace);

                    if (distance != null)
                    {
                        // We need to move the end point to account for multiple holes. 
                        endPoint += -direction * (double)distance;
                    }

                    // Only the exact types "Hole" and "Slot" are drilled. A hole of any other type
                    // adds no geometry, although it still counts in the Number Of Holes attribute.
                    if (workingHole.Type == "Hole")
                    {
                        var newHole = new TALLENEX.Shared.Geometry.SolidModel.Drill.Hole(TALLENEX.Shared.Geometry.SolidModel.Drill.Hole.HoleShape.Round,
                            pos1, direction, radius);
                        var newHole2 = new TALLENEX.Shared.Geometry.SolidModel.Drill.Hole(TALLENEX.Shared.Geometry.SolidModel.Drill.Hole.HoleShape.Round,
                            endPoint, -direction, radius);
                        // DrillHole reports failure by returning false. The failure is only
                        // written to debug output, and the remaining holes are still drilled.
                        if (TALLENEX.Shared.Geometry.SolidModel.Drill.DrillHole(solid, newHole, newHole2, false) == false)
                        {
                            System.Diagnostics.Debug.WriteLine("Failed to drill hole");
                        }
                    }
                    else if (workingHole.Type == "Slot")
                    {
                        // Point1 and Point2 are the centres of the slot's ends; the drilled slot runs centre ± SlotVector / 2, across the drill.
                        var slotVector = pos1 - pos2 - direction * ((pos1 - pos2) % direction / (direction % direction));
                        // For example, Point1 (2,0,0), Point2 (0,0,0) and drill direction (0,0,1)
                        // give a slotVector of (2,0,0), and the drill starts at (1,0,0). Moving
                        // pos1 along the drill earlier changes only the part of pos1 - pos2 that
                        // lies along the drill, which this projection removes.
                        var newHole = new TALLENEX.Shared.Geometry.SolidModel.Drill.Hole(TALLENEX.Shared.Geometry.SolidModel.Drill.Hole.HoleShape.Round,
                            pos1 - 0.5 * slotVector, direction, radius);
                        newHole.SlotVector = slotVector;
                        var newHole2 = new TALLENEX.Shared.Geometry.SolidModel.Drill.Hole(TALLENEX.Shared.Geometry.SolidModel.Drill.Hole.HoleShape.Round,
                            endPoint - 0.5 * slotVector, -direction, radius);
                        newHole2.SlotVector = slotVector;
                        if (TALLENEX.Shared.Geometry.SolidModel.Drill.DrillHole(solid, newHole, newHole2, false) == false)
                        {
                            System.Diagnostics.Debug.WriteLine("Failed to drill hole");
                        }
                    }
                }

                // Tidy up some memory
                plate.Holes.Clear();
            }

            Body mainBody = new Body(mModel, solid, false);
            string profile = plate.Profile;
            bool generateBoundingbox = string.IsNullOrEmpty(profile);
            if (!generateBoundingbox)
            {
                generateBoundingbox = !mProfiles.ContainsKey(profile);
            }

            // The builders have already moved the solid into world position, so the entity is
            // placed with an identity transform.
            Entity plateEntity = new Entity(mModel, mainBody, Matrix4.Identity);
            plateEntity.SetAttribute("FileAttachments", new FileListAttribute());
            plateEntity.SetAttribute(" ID ", plate.PlateID);
            // A part named exactly "PLT" gets the converted thickness text put in front of it.
            // Imperial text comes from Length.ToString with 16 and has its spaces replaced by
            // hyphens, and metric text uses the M#0 format. Every other part name is kept as read.
            if (plate.Partname == "PLT")
            {
                var thickValue = mUnits == UnitsOfMeasurement.Imperial ? thickness.ToString(mUnits, 16) :
                    thickness.ToString("M#0", System.Globalization.NumberFormatInfo.InvariantInfo);
                if (mUnits == UnitsOfMeasurement.Imperial)
                {
                    thickValue = thickValue.Replace(' ', '-');
                }
                plateEntity.SetAttribute("Part Name", thickValue + plate.Partname);
            }
            else
            {
                plateEntity.SetAttribute("Part Name", plate.Partname);
            }
            // Width and length text are formatted the same way as the thickness above.
            var widthValue = mUnits == UnitsOfMeasurement.Imperial ? width.ToString(mUnits, 16) :
                    width.ToString("M#0", System.Globalization.NumberFormatInfo.InvariantInfo);
            var lengthValue = mUnits == UnitsOfMeasurement.Imperial ? length.ToString(mUnits, 16) :
                   length.ToString("M#0", System.Globalization.NumberFormatInfo.InvariantInfo);
            // The hyphen replacement keeps the imperial text free of spaces. The Stock Size below
            // then joins the two values as width X length PLATE; for example, texts 12 and 24 give
            // 12X24PLATE.
            if (mUnits == UnitsOfMeasurement.Imperial)
            {
                widthValue = widthValue.Replace(' ', '-');
                lengthValue = lengthValue.Replace(' ', '-');
            }
            // Stock Size can be on 5 formats; xPLATE, xPLATE#xPLATE, xxCHANNEL, xxANGLE, xxPIPE
            plateEntity.SetAttribute("Stock Size", $"{widthValue}X{lengthValue}PLATE");
            // A null stock class is stored as empty text so that the attribute always holds a
            // string.
            plateEntity.SetAttribute("Stock Class", plate.StockClass ?? string.Empty);
            plateEntity.SetAttribute("Mark", plate.Mark);
            plateEntity.SetAttribute("Kind", plate.Kind);
            plateEntity.SetAttribute("Profile", plate.Profile);
            plateEntity.SetAttribute("Steel Yield", plate.SteelYield);
            plateEntity.SetAttribute("Width", width);
            plateEntity.SetAttribute("Length", length);
            plateEntity.SetAttribute("Length2", length2);
            plateEntity.SetAttribute("Thickness", thickness);
            // Count the number of holes, Fields etc
            plateEntity.SetAttribute("Number Of Holes", plate.NumberOfHoles);
            plateEntity.SetAttribute("Number Of Platemarks", plate.NumberOfPlatemarks);
            plateEntity.SetAttribute("Number Of Welds", plate.NumberOfWelds);
            plateEntity.SetAttribute("Number Of Cuts", plate.NumberOfCuts);
            // Tidy Up
            if (plate.Platemarks != null)
            {
                plate.Platemarks.Clear();
            }
            if (plate.Welds != null)
            {
                plate.Welds.Clear();
            }
            // The Plate Segments are need for the manufacturing process, not required here.
            // Once Adding the attributes from the MBS to ours, will need to resolve any duplicate or attributes that are not in the mModel.
            if (plate.UserAttributes != null)
            {
                // A user attribute name not yet defined on the model is defined as a string when
                // first met. A name that is already defined, including a standard one, keeps its
                // existing definition and receives the text value.
                foreach (KeyValuePair<string, string> attr in plate.UserAttributes)
                {
                    if (mModel.GetAttributeDefinitionByName(attr.Key) == null)
                    {
                        mModel.AddAttributeDefinition(attr.Key, typeof(string));
                    }
                    plateEntity.SetAttribute(attr.Key, attr.Value);
                }
            }

            // The entity is added to the model here and also returned, so CreatePieceAssembly adds
            // it to the piece assembly as well.
            mModel.AddEntity(plateEntity);
            return plateEntity;
        }

        /// <summary>
        /// Method to create a plate that has segments, multi sided plate.
        /// </summary>
        /// <param name="plate"></param>
        /// <param name="transform"></param>
        /// <returns></returns>
        private BrepSolid CreateSegmentedPlateSolid(Plate plate, out Matrix4 transform)
        {
            // Without a known profile, the plate's own outline is swept once by its thickness.
            // With a profile, each segment builds its own length of profile extrusion, placed by
            // plate points 1, 2 and 4. Its two end faces are then projected onto planes through
            // the segment's points. All pieces are merged into one solid.
            string profile = plate.Profile;
            bool generateBoundingbox = string.IsNullOrEmpty(profile);
            if (!generateBoundingbox)
            {
                generateBoundingbox = !mProfiles.ContainsKey(profile);
            }
            transform = Matrix4.Identity;
            Profile? profileData = null;
            var brepSolid = new BrepSolid();
            foreach (MBS.Segment segment in plate.Segments)
            {
                // The no-profile case ignores the segments and builds the whole plate in a single
                // pass, leaving the loop through the break.
                if (generateBoundingbox)
                {
                    // First get the points from the plate.
                    var points = plate.Points.Values.Select(point => MBSExtensions.AsVector3(point)).ToArray();
                    Face face = null;
                    TALLENEX.Shared.Geometry.SolidModel.Construct.MakePolygonFace(points, out face);
                    var direction = Vector3.Zero;
                    BrepSolid solid = null;
                    // A non-zero ThicknessVector is used as the sweep direction as given.
                    // Otherwise the outline's normal is used.
                    if (MBSExtensions.AsVector3(plate.ThicknessVector).Length() > 0)
                    {
                        direction = MBSExtensions.AsVector3(plate.ThicknessVector);
                    }
                    else
                    {
                        direction = TALLENEX.Shared.Geometry.Functions.CalculateNormal(new List<Vector3>(points));
                    }

                    TALLENEX.Shared.Geometry.SolidModel.Sweep.SweepFace(face, plate.Thickness * direction, out solid);
                    brepSolid.MoveLumps(solid);

                    // Only when the normal had to be computed is the solid moved back by half the
                    // sweep, which centres it on the outline. For example, thickness 10 with a
                    // unit normal leaves faces at -5 and +5.
                    if (MBSExtensions.AsVector3(plate.ThicknessVector).Length() == 0)
                    {
                        TALLENEX.Shared.Geometry.Matrix4 transformation2 = TALLENEX.Shared.Geometry.Matrix4.TranslationMatrix(-0.5 * plate.Thickness * direction);
                        brepSolid.Transform(transformation2);
                    }
                    // Without a profile the plate's own points give the whole solid, once.
                    break;
                }
                else
                {
                    // The profile branch works in the profile's own 2D frame and extrudes along -Z
                    // before rotating the result into place.
                    profileData = mProfiles[profile];
                    // Create as a flat profile.
                    var points = profileData.Value.Points.Values.Select(point => MBSExtensions.AsVector3(point)).ToArray();

                    // Need to work out centre of new Plate to determine direction to offset.
                    var centre = Vector3.Zero;
                    foreach (var item in points)
                    {
                        centre += item;
                    }
                    centre = centre / points.Count();
                    var minX = profileData.Value.Points.Values.Select(point => point.X).Min();
                    var maxX = profileData.Value.Points.Values.Select(point => point.X).Max();
                    var centreX = minX + ((maxX - minX) / 2);

                    var minY = profileData.Value.Points.Values.Select(point => point.Y).Min();
                    var maxY = profileData.Value.Points.Values.Select(point => point.Y).Max();
                    var centreY = minY + ((maxY - minY) / 2);
                    // The distance between plate points 1 and 4 sets the extrusion length. For
                    // example, points at (0,0,0) and (100,0,0) give a 100-long extrusion along -Z.
                    // Points 1 and 4 must both exist.
                    var vectorLength = (MBSExtensions.AsVector3(plate.Points[1]) - MBSExtensions.AsVector3(plate.Points[4]));
                    var xVector = vectorLength.GetNormalizedCopy();

                    // Compare the plate orientation with the segment orientation.
                    var plateNormal = TALLENEX.Shared.Geometry.Functions.CalculateNormal(plate.Points.Values.Select(point => MBSExtensions.AsVector3(point)).ToList());
                    // The plate and segment normals are compared later to choose which segment
                    // points set the offsets of the end planes.
                    var segmentPoints = segment.Points.Values.Select(point => MBSExtensions.AsVector3(point)).ToList();
                    var segmentNormal = TALLENEX.Shared.Geometry.Functions.CalculateNormal(segmentPoints);

                    BrepSolid segmentSolid = null;
                    // A segment with both ProfileStart and ProfileEnd at 0 takes the whole
                    // profile.
                    if (segment.ProfileStart == 0 && segment.ProfileEnd == 0)
                    {
                        // Whole profile, offset by the insertion point.
                        for (int i = 0; i < points.Length; i++)
                        {
                            // The profile must have an insertion point with Id 1. It shifts every
                            // outline point before extrusion.
                            points[i] += MBSExtensions.AsVector3(profileData.Value.InsertionPoints[1]);
                        }
                        segmentSolid = this.CreateBRepFromPoints(points, -Vector3.ZAxis * vectorLength.Length());
                    }
                    else
                    {
                        // Only part of the profile is used, trim it down to the segment range.
                        var profileLoop = Loop2.From2DPositions(true, profileData.Value.Points.Values
                            .Select(point => new TALLENEX.Shared.Geometry.Vector2(point.X, point.Y)).Reverse().ToArray());

                        // With one end set, the cutter rectangle covers the profile's full width
                        // and the height band to remove. For example, minY 0, maxY 10,
                        // ProfileStart 3 and ProfileEnd 0 give bottom = 0 + (10 - 0 - 3) = 7 and
                        // top = 10. The band from 7 to 10 is cut, padded by 0.0001 on every side.
                        var cutterPoints = new List<TALLENEX.Shared.Geometry.Vector2>();
                        var bottom = segment.ProfileEnd == 0 ? minY + (maxY - minY - segment.ProfileStart) : minY;
                        var top = segment.ProfileStart == 0 ? minY + (maxY - minY - segment.ProfileEnd) : maxY;
                        cutterPoints.Add(new TALLENEX.Shared.Geometry.Vector2(minX - 0.0001, bottom - 0.0001));
                        cutterPoints.Add(new TALLENEX.Shared.Geometry.Vector2(maxX + 0.0001, bottom - 0.0001));
                        cutterPoints.Add(new TALLENEX.Shared.Geometry.Vector2(maxX + 0.0001, top + 0.0001));
                        cutterPoints.Add(new TALLENEX.Shared.Geometry.Vector2(minX - 0.0001, top + 0.0001));
                        var cutterLoop = Loop2.From2DPositions(true, cutterPoints.ToArray());
                        Loop2[] remainingLoops = new Loop2[] { profileLoop };
                        // When both ends are non-zero, no subtraction is made and remainingLoops
                        // keeps the whole profile. Otherwise the subtraction writes its result
                        // loops into remainingLoops.
                        var result = (segment.ProfileStart != 0 && segment.ProfileEnd != 0) ? Boolean2.Result.Ok : Boolean2.Subtract(profileLoop, cutterLoop, ref remainingLoops);

                        var keepPoints = new List<TALLENEX.Shared.Geometry.Vector2>();
                        // For the same example, bottom = minY = 0 and top = 0 + (10 - 3) = 7, so
                        // the kept band from 0 to 7 is the complement of the band that was cut.
                        bottom = segment.ProfileEnd == 0 ? minY : minY + (maxY - minY - segment.ProfileEnd);
                        top = segment.ProfileStart == 0 ? maxY : minY + (maxY - minY - segment.ProfileStart);
                        keepPoints.Add(new TALLENEX.Shared.Geometry.Vector2(minX, bottom));
                        keepPoints.Add(new TALLENEX.Shared.Geometry.Vector2(maxX, bottom));
                        keepPoints.Add(new TALLENEX.Shared.Geometry.Vector2(maxX, top));
                        keepPoints.Add(new TALLENEX.Shared.Geometry.Vector2(minX, top));
                        var keepLoop = Loop2.From2DPositions(true, keepPoints.ToArray());
                        Loop2[] intersectLoops = null;
                        result = Boolean2.Result.Ok;
                        var segmentLoops = new List<Loop2[]>();
                        // Each remaining loop is intersected with the keep rectangle. Only results
                        // reported as Ok are collected, so a failed intersection just drops that
                        // loop.
                        foreach (Loop2 remainingLoop in remainingLoops)
                        {
                            result = Boolean2.Intersect(remainingLoop, keepLoop, ref intersectLoops);
                            if (result == Boolean2.Result.Ok)
                            {
                                segmentLoops.Add(intersectLoops);
                            }
                        }

                        var faceLoops = new List<TALLENEX.Shared.Geometry.SolidModel.Loop>();
                        foreach (Loop2[] loops in segmentLoops)
                        {
                            foreach (Loop2 loop2 in loops)
                            {
                                TALLENEX.Shared.Geometry.SolidModel.Loop faceLoop = null;
                                TALLENEX.Shared.Geometry.SolidModel.Construct.MakePolygonLoop(loop2.Vertices.Select(vert => vert.Position).ToArray(), out faceLoop);
                                faceLoops.Add(faceLoop);
                            }
                        }

                        Face slab = new Face(new TALLENEX.Shared.Geometry.SolidModel.Plane(Vector3.ZAxis, 0), faceLoops.ToArray());
                        // When no loop survives, the whole method returns null, so
                        // CreatePlateEntity drops the plate even if earlier segments had already
                        // been merged.
                        if (faceLoops.Count == 0)
                        {
                            return null;
                        }
                        foreach (TALLENEX.Shared.Geometry.SolidModel.Vertex vertex in slab.VertexList)
                        {
                            // The trimmed outline is shifted by insertion point 1, as the
                            // whole-profile case does, before it is swept along -Z.
                            vertex.Position += MBSExtensions.AsVector3(profileData.Value.InsertionPoints[1]);
                        }
                        TALLENEX.Shared.Geometry.SolidModel.Sweep.SweepFace(slab, -Vector3.ZAxis * vectorLength.Length(), out segmentSolid);
                    }

                    // The two end faces are found while the solid is still axis aligned, by their
                    // exact -Z and +Z normals. They are projected after the transform, so a face
                    // whose normal is not exactly axial is left unprojected.
                    var bottomFace = segmentSolid.FaceList.FirstOrDefault(face => ((TALLENEX.Shared.Geometry.SolidModel.Plane)face.Surface).Normal == -Vector3.ZAxis);
                    var topFace = segmentSolid.FaceList.FirstOrDefault(face => ((TALLENEX.Shared.Geometry.SolidModel.Plane)face.Surface).Normal == Vector3.ZAxis);

                    // Rotation
                    var origin = MBSExtensions.AsVector3(plate.Points[4]);
                    // Local X runs from plate point 1 towards point 4, and Y from point 1 towards
                    // point 2. The axes are passed to CoordinateSystem in Z, Y, X order.
                    var Xaxis = (MBSExtensions.AsVector3(plate.Points[4]) - MBSExtensions.AsVector3(plate.Points[1])).GetNormalizedCopy();
                    var Yaxis = (MBSExtensions.AsVector3(plate.Points[2]) - MBSExtensions.AsVector3(plate.Points[1])).GetNormalizedCopy();
                    var Zaxis = Xaxis * Yaxis;
                    // Transform
                    var CoordSystem = new CoordinateSystem(Zaxis, Yaxis, Xaxis, origin);
                    // DecomposeMatrix is used only for its rotation. The translation is then
                    // replaced by plate point 1, so the origin passed as point 4 does not reach
                    // the result.
                    var matrix = (Matrix4)CoordSystem;
                    TALLENEX.Shared.Geometry.Matrix3 rotation;
                    Vector3 translation;
                    Vector3 scale;
                    matrix.DecomposeMatrix(out rotation, out translation, out scale);
                    transform = TALLENEX.Shared.Geometry.Matrix4.RotationMatrix(rotation);
                    transform.Translation = MBSExtensions.AsVector3(plate.Points[1]);
                    segmentSolid.Transform(transform);

                    // Project the start and end faces onto the segment ends.
                    if (bottomFace != null)
                    {
                        // The start plane passes through segment points 4 and 1 and through a
                        // point ten thickness vectors away from point 1, so the plane contains the
                        // thickness direction. Its offset is point 1's Z, or point 3's Z when the
                        // plate and segment normals differ.
                        var startPoints = new List<Vector3>();
                        startPoints.Add(MBSExtensions.AsVector3(segment.Points[4]));
                        startPoints.Add(MBSExtensions.AsVector3(segment.Points[1]));
                        startPoints.Add(MBSExtensions.AsVector3(segment.Points[1]) + MBSExtensions.AsVector3(plate.ThicknessVector) * 10);
                        var startNormal = TALLENEX.Shared.Geometry.Functions.CalculateNormal(startPoints);
                        var startOffset = MBSExtensions.AsVector3(segment.Points[1]).Z;
                        if (plateNormal != segmentNormal)
                        {
                            startOffset = MBSExtensions.AsVector3(segment.Points[3]).Z;
                        }
                        TALLENEX.Shared.Geometry.SolidModel.Modify.ProjectOntoSurface(bottomFace, new TALLENEX.Shared.Geometry.SolidModel.Plane(startNormal, startOffset));
                    }
                    if (topFace != null)
                    {
                        // The end plane is built the same way from segment points 3 and 2. Its
                        // offset is the negated Z of point 2, or of point 4 when the normals
                        // differ.
                        var endPoints = new List<Vector3>();
                        endPoints.Add(MBSExtensions.AsVector3(segment.Points[3]));
                        endPoints.Add(MBSExtensions.AsVector3(segment.Points[2]) + MBSExtensions.AsVector3(plate.ThicknessVector) * 10);
                        endPoints.Add(MBSExtensions.AsVector3(segment.Points[2]));
                        var endNormal = TALLENEX.Shared.Geometry.Functions.CalculateNormal(endPoints);
                        var endOffset = -MBSExtensions.AsVector3(segment.Points[2]).Z;
                        if (plateNormal != segmentNormal)
                        {
                            endOffset = -MBSExtensions.AsVector3(segment.Points[4]).Z;
                        }
                        TALLENEX.Shared.Geometry.SolidModel.Modify.ProjectOntoSurface(topFace, new TALLENEX.Shared.Geometry.SolidModel.Plane(endNormal, endOffset));
                    }
                    // MoveLumps transfers this segment's solid into the combined result, which
                    // holds one lump per segment.
                    brepSolid.MoveLumps(segmentSolid);
                }
            }
            // Returns the merged solid. The transform left in the out parameter is the one from
            // the last segment.
            return brepSolid;
        }

        /// <summary>
        /// Builds a plate that has no segments. Without a known profile, the outline is swept by
        /// the thickness and the cuts are subtracted. With a profile, the profile is swept the
        /// distance from plate point 1 to point 4, rotated, and placed at point 1. Its cuts are
        /// subtracted inside a try block.
        /// </summary>
        private BrepSolid CreatePlateSolid(Plate plate, out Matrix4 transform)
        {
            string profile = plate.Profile;
            bool generateBoundingbox = string.IsNullOrEmpty(profile);
            if (!generateBoundingbox)
            {
                generateBoundingbox = !mProfiles.ContainsKey(profile);
            }
            transform = Matrix4.Identity;
            // The outline branch uses the plate's points in dictionary order as one polygon.
            if (generateBoundingbox)
            {
                // First get the points from the plate.
                var points = plate.Points.Values.Select(point => MBSExtensions.AsVector3(point)).ToArray();
                Face face = null;
                TALLENEX.Shared.Geometry.SolidModel.Construct.MakePolygonFace(points, out face);
                var direction = Vector3.Zero;
                BrepSolid solid = null;
                if (MBSExtensions.AsVector3(plate.ThicknessVector).Length() > 0)
                {
                    direction = MBSExtensions.AsVector3(plate.ThicknessVector);
                }
                else
                {
                    // With no thickness vector, the face is moved back half a thickness along the
                    // computed normal before sweeping. For example, thickness 0.5 with a unit
                    // normal leaves faces at -0.25 and +0.25 about the outline.
                    direction = TALLENEX.Shared.Geometry.Functions.CalculateNormal(new List<Vector3>(points));
                    // Sweep the plate
                    var transformation = TALLENEX.Shared.Geometry.Matrix4.TranslationMatrix(-0.5 * plate.Thickness * direction);
                    face.Transform(transformation);
                }

                TALLENEX.Shared.Geometry.SolidModel.Sweep.SweepFace(face, plate.Thickness * direction, out solid);
                // Each cut outline is extruded by 1000 times the sweep direction and shifted back
                // by 500 times it. The tool is therefore centred on the outline's plane, and all
                // tools are subtracted in one call.
                if (plate.NumberOfCuts > 0)
                {
                    List<BrepSolid> cutSolids = new List<BrepSolid>();
                    foreach (Cut cut in plate.Cuts)
                    {
                        var pts = cut.Points.Values.Select(point => MBSExtensions.AsVector3(point)).ToArray();
                        // CreateBRepFromPoints returns null only for a cut without points, and
                        // such a cut is skipped.
                        var tools = this.CreateBRepFromPoints(pts, direction * 1000);
                        if (tools != null)
                        {
                            tools.Transform(TALLENEX.Shared.Geometry.Matrix4.TranslationMatrix(-(direction * 500)));
                            cutSolids.Add(tools);
                        }
                    }
                    solid = Applications.Cam._3DTools.BREP_Boolean_Subtract.PerformBREPSubtraction(solid, cutSolids);
                }

                return solid;
            }
            else
            {
                // This entry is known to exist, since generateBoundingbox is false only when
                // mProfiles contains the name.
                Profile profileData = mProfiles[profile];

                // Create as a flat profile.
                var points = profileData.Points.Values.Select(point => MBSExtensions.AsVector3(point)).ToArray();
                var normal = TALLENEX.Shared.Geometry.Functions.CalculateNormal(points.ToList());
                // An outline whose computed normal is exactly -Z is reversed, so the 2D loop is
                // always built from points wound towards +Z.
                if (normal == -Vector3.ZAxis)
                {
                    points = points.Reverse().ToArray();
                }

                // Only the X and Y of each profile point are kept; the Z coordinates are dropped.
                Loop2 points2 = Loop2.From2DPositions(true, points.Select(vert => new TALLENEX.Shared.Geometry.Vector2(vert.X, vert.Y)).ToArray());
                TALLENEX.Shared.Geometry.SolidModel.Loop loop = null;

                TALLENEX.Shared.Geometry.SolidModel.Construct.MakePolygonLoop(points2.Vertices.Select(vert => vert.Position).ToArray(), out loop);
                // The slab is given a -Z plane before the vertices are turned and shifted below.
                Face slab = new Face(new TALLENEX.Shared.Geometry.SolidModel.Plane(-Vector3.ZAxis, 0),
                        new TALLENEX.Shared.Geometry.SolidModel.Loop[] { loop });

                foreach (TALLENEX.Shared.Geometry.SolidModel.Vertex vertex in slab.VertexList)
                {
                    // We need to offset as we are doing the lore of the original outline, dropping half before this rotation and shift back.
                    vertex.Position = TALLENEX.Shared.Geometry.Matrix4.RotationMatrix(TALLENEX.Shared.Geometry.Matrix3.ZRotation(Math.PI)) * vertex.Position;
                    vertex.Position += MBSExtensions.AsVector3(profileData.InsertionPoints[1]);
                }
                // Sweep the plate in the Z direction;
                BrepSolid sweptSolid = null;
                // Unlike the segmented builder, this sweep runs along +Z for the distance between
                // plate points 1 and 4.
                var sweepVector = (MBSExtensions.AsVector3(plate.Points[4]) - MBSExtensions.AsVector3(plate.Points[1]));
                TALLENEX.Shared.Geometry.SolidModel.Sweep.SweepFace(slab, TALLENEX.Shared.Geometry.Vector3.ZAxis * sweepVector.Length(), out sweptSolid);

                // Rotation
                var Xaxis = (MBSExtensions.AsVector3(plate.Points[4]) - MBSExtensions.AsVector3(plate.Points[1])).GetNormalizedCopy();
                var Yaxis = (MBSExtensions.AsVector3(plate.Points[2]) - MBSExtensions.AsVector3(plate.Points[1])).GetNormalizedCopy();
                var Zaxis = Xaxis * Yaxis;
                // Transform
                var CoordSystem = new CoordinateSystem(Zaxis, Yaxis, Xaxis, Vector3.Zero);
                transform = TALLENEX.Shared.Geometry.Matrix4.RotationMatrix(CoordSystem.Axes);
                transform.Translation = MBSExtensions.AsVector3(plate.Points[1]);
                sweptSolid.Transform(transform);

                if (sweptSolid != null)
                {
                    // Cut tools here run along the plate's ThicknessVector, and only closed tools
                    // are used. When any exception occurs during cutting, sweptSolid keeps the
                    // value it had before the subtraction call.
                    if (plate.NumberOfCuts > 0)
                    {
                        try
                        {
                            List<BrepSolid> cutSolids = new List<BrepSolid>();
                            foreach (Cut cut in plate.Cuts)
                            {
                                var pts = cut.Points.Values.Select(point => MBSExtensions.AsVector3(point)).ToArray();
                                var tools = CreateBRepFromPoints(pts, MBSExtensions.AsVector3(plate.ThicknessVector) * 1000);
                                if (tools != null && tools.IsClosed)
                                {
                                    tools.Transform(TALLENEX.Shared.Geometry.Matrix4.TranslationMatrix(-(MBSExtensions.AsVector3(plate.ThicknessVector) * 500)));
                                    cutSolids.Add(tools);
                                }
                            }
                            sweptSolid = Applications.Cam._3DTools.BREP_Boolean_Subtract.PerformBREPSubtraction(sweptSolid, cutSolids);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                return sweptSolid;
            }

        }

        /// <summary>
        /// Makes a polygon face from the points and sweeps it along extrusionVector. An empty point
        /// array returns null.
        /// </summary>
        private BrepSolid CreateBRepFromPoints(Vector3[] points, Vector3 extrusionVector)
        {
            if (points.Length == 0) return null;

            Face slabFace = null;
            TALLENEX.Shared.Geometry.SolidModel.Construct.MakePolygonFace(points, out slabFace);

            Vector3 parentNormal = ((TALLENEX.Shared.Geometry.SolidModel.Plane)slabFace.Surface).Normal;
            Vector3 extrudeNormal = extrusionVector.GetNormalizedCopy();
            // Acos of the % product of the two unit vectors gives the angle between the face
            // normal and the extrusion direction.
            double angle = Math.Acos(parentNormal % extrudeNormal);

            // A normal within 90 degrees of the extrusion direction has its surface reversed
            // before the sweep. For example, a +Z normal with an extrusion of -Z times 100 gives
            // an angle of pi, and no reversal is made.
            if (angle < Math.PI / 2)
            {
                slabFace.Surface.Reverse();
            }

            BrepSolid pathSolid = null;
            TALLENEX.Shared.Geometry.SolidModel.Sweep.SweepFace(slabFace, extrusionVector, out pathSolid);
            return pathSolid;

        }
        /// <summary>
        /// Works out the centre point of the plate using the vertices.
        /// </summary>
        /// <param name="vertexList"></param>
        /// <returns></returns>
        private Vector3 GetCentrePoint(IEnumerable<TALLENEX.Shared.Geometry.SolidModel.Vertex> vertexList)
        {
            // Returns the centre of the axis-aligned box around the vertices, not their average;
            // vertices at x 0, 1 and 10 give x 5. An empty list leaves the bounds null, and
            // reading .Value then throws InvalidOperationException.
            double? maxX = null;
            double? minX = null;
            double? maxY = null;
            double? minY = null;
            double? maxZ = null;
            double? minZ = null;

            foreach (TALLENEX.Shared.Geometry.SolidModel.Vertex vert in vertexList)
            {
                if (maxX == null || vert.Position.X > maxX)
                    maxX = vert.Position.X;
                if (minX == null || vert.Position.X < minX)
                    minX = vert.Position.X;
                if (maxY == null || vert.Position.Y > maxY)
                    maxY = vert.Position.Y;
                if (minY == null || vert.Position.Y < minY)
                    minY = vert.Position.Y;
                if (maxZ == null || vert.Position.Z > maxZ)
                    maxZ = vert.Position.Z;
                if (minZ == null || vert.Position.Z < minZ)
                    minZ = vert.Position.Z;
            }

            var xCentre = (maxX.Value + minX.Value) / 2;
            var yCentre = (maxY.Value + minY.Value) / 2;
            var zCentre = (maxZ.Value + minZ.Value) / 2;

            return new TALLENEX.Shared.Geometry.Vector3(xCentre, yCentre, zCentre);
        }

        /// <summary>
        /// Each field location becomes a prism. Its points form the bottom loop, copies offset by
        /// ThicknessVector times Thickness form the top loop, and one quad joins each pair of
        /// neighbouring points. All prisms share one point list and are converted together into a
        /// BrepSolid.
        /// </summary>
        private BrepSolid CreateFieldedPlateSolid(Plate plate)
        {
            // Get the + and - Z faces
            List<Vector3> points = new List<Vector3>();
            List<List<int>> faces = new List<List<int>>();
            foreach (var fields in plate.FieldGeometry.FieldLocations.Values)
            {
                // NumberOfPoints from the file drives the index arithmetic. It has to equal the
                // number of points read, because each location adds 2 times that many entries,
                // starting at index first.
                int numOfVertices = fields.NumberOfPoints;
                int first = points.Count;
                // Dupicate the points and apply a thickness;
                foreach (KeyValuePair<Int16, Point> value in fields.Points)
                {
                    var point = MBSExtensions.AsVector3(value.Value);
                    points.Add(new Vector3(point.X, point.Y, point.Z));
                }

                // The top loop is offset by the thickness vector scaled by Thickness, so its
                // length is Thickness only when the vector has unit length.
                var vector = MBSExtensions.AsVector3(plate.ThicknessVector) * plate.Thickness;
                foreach (KeyValuePair<Int16, Point> value in fields.Points)
                {
                    var point = MBSExtensions.AsVector3(value.Value);

                    points.Add(new Vector3(point.X, point.Y, point.Z) + vector);
                }

                // now create the surfaces;
                List<int> faceIndices = new List<int>();
                List<int> faceIndices2 = new List<int>();
                // Do the sides
                for (int i = 0; i < numOfVertices; i++)
                {
                    // For example, with 4 points and first 0, side 0 is [0,4,5,1] and the last
                    // side, 3, is [3,7,4,0]. In the last side, index first+i+1 = 4 is the top copy
                    // of point 0, which closes the ring.
                    List<int> idxs = new List<int>();


                    // Vertice 3 equals Vertice 0, Vertice 2 equals Vertice 3;
                    // Sides of the solid.

                    if (i == (numOfVertices - 1))
                    {
                        idxs.Add(first + i);
                        idxs.Add(first + i + numOfVertices);
                        // Vextices 3 and 2;
                        idxs.Add(first + i + 1);
                        // Vertice 0.
                        idxs.Add(first + (i - i));
                    }
                    else
                    {// Vertice 3
                        idxs.Add(first + i);
                        idxs.Add(first + i + numOfVertices);
                        idxs.Add(first + i + numOfVertices + 1);
                        idxs.Add(first + i + 1);
                    }
                    faces.Add(idxs);

                    // Top and Bottom Faces.
                    faceIndices.Add(first + i);

                    // The top loop has the same point order as the bottom loop, offset by
                    // numOfVertices.
                    faceIndices2.Add(first + i + numOfVertices);
                }
                // Add the faces
                faces.Add(faceIndices);
                // The two cap faces are added after all sides, so each location contributes
                // numOfVertices + 2 faces.
                faces.Add(faceIndices2);

            }
            // Solid created, but due to complexity, need to make an BrepSolid
            TALLENEX.Shared.Geometry.SolidModel.FacetedSolid solid = new TALLENEX.Shared.Geometry.SolidModel.FacetedSolid(points, faces);
            return solid.ConvertToBrepSolid(TALLENEX.Shared.Geometry.SolidModel.FacetedSolid.StitchAction.FillHolesWithPolygon);
        }

        private Entity CreateWeldEntity(Weld weld)
        {
            // The weld entity gets a body with no solid, so it carries only its attributes:
            // BodyType Weld, the weld table id and the two plate ids.
            Body mainBody = new Body(mModel);

            Entity weldItem = new Entity(mModel, mainBody, Matrix4.Identity);
            weldItem.SetAttribute(" ID ", weld.WeldID);
            weldItem.SetAttribute("BodyType", Body.BodyType.Weld);
            weldItem.SetAttribute("Weld Table ID", weld.WeldTableID);
            weldItem.SetAttribute("Plate1", weld.Plate1);
            weldItem.SetAttribute("Plate2", weld.Plate2);

            mModel.AddEntity(weldItem);
            return weldItem;
        }

        private TALLENEX.Shared.Geometry.SolidModel.FacetedSolid CreateWeldSolid(Weld weld)
        {
            List<Vector3> points = new List<Vector3>();
            List<List<int>> faces = new List<List<int>>();
            // First need to create a space, eg slab.
            TALLENEX.Shared.Geometry.SolidModel.FacetedSolid solid = new TALLENEX.Shared.Geometry.SolidModel.FacetedSolid(points, faces);
            return solid;
        }

        /// <summary>
        /// Plates may have grid lines necessary to be loaded.
        /// </summary>
        private void CreateGridLines()
        {
            // Lines are drawn at z 0 and extended beyond the combined box by 10 percent of its
            // size on each side. Nothing is added, and the grid is not switched on, when no model
            // has a defined box.
            Box boundingBox = new Box();
            foreach (StruWalkerModel model in mDocument.Models)
            {
                boundingBox.Expand(model.BoundingBox);
            }

            if (!boundingBox.IsDefined)
                return;
            // For example, models spanning y 0 to 200 give minY -20 and maxY 220, and each X grid
            // is drawn from there at x equal to its Locate.
            var minY = boundingBox.MinPoint.Y - (boundingBox.Size.Y * 0.1);
            var maxY = boundingBox.MaxPoint.Y + (boundingBox.Size.Y * 0.1);
            var minX = boundingBox.MinPoint.X - (boundingBox.Size.X * 0.1);
            var maxX = boundingBox.MaxPoint.X + (boundingBox.Size.X * 0.1);
            foreach(MBS.Grid grid in mXGrids)
            {
                // Every grid line goes into the first model's grid, even when the document holds
                // several models.
                mDocument.Models[0].Grid.AddGridLine(grid.Name, new Vector3(grid.Locate, minY, 0), new Vector3(grid.Locate, maxY, 0));
            }
            foreach (MBS.Grid grid in mYGrids)
            {
                mDocument.Models[0].Grid.AddGridLine(grid.Name, new Vector3(minX, grid.Locate, 0), new Vector3(maxX, grid.Locate, 0));
            }

            mDocument.DisplayGrid = true;
        }

        private bool CheckPartName(string partname)
        {
            // Returns true when every character is a hyphen, as in "---". An empty string also
            // gives true, because both counts are 0.
            var count = 0;
            foreach (var item in partname)
            {
                if (item == '-') count++;
            }

            if (partname.Length == count)
                return true;

            return false;
        }
        #endregion

        #region Utils

        /// <summary>
        /// Finds the distance to the nearest plane, a Hole would be drilled relatively to an opaque panel.
        /// </summary>
        /// <param name="solid"></param>
        /// <param name="startPosition"></param>
        /// <param name="direction"></param>
        /// <returns>Null if no hit or the nearest distance</returns>
        private double? FindDistanceToNearestPlane(BrepSolid solid, Vector3 startPosition, Vector3 direction, out Face returnFace)
        {
            // Casts a ray from startPosition and returns the smallest non-negative hit distance
            // over the solid's planar faces, with that face in returnFace. For example, faces at z
            // 0 and 0.5 with a start at z -1 and direction +z give 1. Other surface types are
            // ignored, and null means no hit.
            var ray = new Ray(startPosition, direction);
            double distance;
            double? shortestDistance = null;
            returnFace = null;
            foreach (Face face in solid.FaceList)
            {
                if (face.Surface is TALLENEX.Shared.Geometry.SolidModel.Plane)
                {
                    var point = Vector3.Zero;
                    TALLENEX.Shared.Geometry.SolidModel.Plane plane = (TALLENEX.Shared.Geometry.SolidModel.Plane)face.Surface;
                    if (plane.GetIntersection(ray, out point, out distance))
                    {
                        // The first non-negative hit sets the result, and later hits replace it
                        // only when they are strictly closer. A start point lying on a face gives
                        // distance 0.
                        if (distance >= 0 && shortestDistance == null)
                        {
                            shortestDistance = distance;
                            returnFace = face;
                        }
                        else if (distance >= 0 && distance < shortestDistance)
                        {
                            shortestDistance = (double)distance;
                            returnFace = face;
                        }
                    }
                }
            }
            return shortestDistance;
        }
        #endregion
    }
}
