using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Globalization;

using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using TALLENEX.Shared.ModelObjects;
using TALLENEX.Shared.Utility;
using TALLENEX.Shared.Graphics3D;
using TALLENEX.Shared.Controls;
using TALLENEX.Shared.StruCad;
using System.Web;
using HtmlAgilityPack;
using System.Data;
using System.IO.Compression;
using System.Text.RegularExpressions;
using System.Diagnostics;

namespace TALLENEX.Applications.StruWalker.Controls
{
    /// <summary>
    /// Imports a VRML scene into a StruWalkerModel. With an HTML file it also cross-references the
    /// report tables to set attributes, builds assemblies and drills holes.
    /// </summary>
    internal class VrmlImport : BaseImport
    {
        /// <summary>
        /// Attribute Definition to store the Body Type of each Body in.
        /// </summary>
        static AttributeDefinition BodyTypeDefinition = null;

        /// <summary>
        /// Regular expression to find IDs in Description fields.
        /// </summary>
        static readonly Regex DescriptionIdRegex = new Regex(@"([A-Z]+)#(\d+)");

        #region Structors
/// <summary>
        /// Constructor that specifies whether the import should be imported into an exisiting document.
        /// </summary>
        /// <param name="importToExistingDocument">A flag, which specifies whether the file should be imported into an exisitng document.</param>
        public VrmlImport(bool importToExistingDocument) : base(importToExistingDocument) { }

        /// <summary>
        /// Constructor that specifies whether the import should be imported into an exisiting document and whether alternate import handling should be used.
        /// </summary>
        /// <param name="importToExistingDocument">A flag, which specifies whether the file should be imported into an exisitng document.</param>
        /// <param name="useAlternateImportHandling">A flag, which specifies whether alternate import handling (multi-threading) should be used.</param>
        public VrmlImport(bool importToExistingDocument, bool useAlternateImportHandling) : base(importToExistingDocument, useAlternateImportHandling) { }
        #endregion

        #region Members ----------------------------------------------------------------------------

        /// <summary>
        /// Cross reference progress to reported as percentage.
        /// </summary>
        private const int CrossReferenceProgressPercentage = 30;

        /// <summary>
        /// Column name used to store the Part Ids in.
        /// </summary>
        private const string PartIdColumnName = "Part ID";

        /// <summary>
        /// Column name used to store the Located Part Ids in.
        /// </summary>
        private const string LocatedPartIdColumnName = "Located Part ID";

        /// <summary>
        /// Column name used to store the Assembly Ids in.
        /// </summary>
        private const string AssemblyIdColumnName = "Assembly ID";

        /// <summary>
        /// Column name used to store the Element Ids in.
        /// </summary>
        private const string ElementIdColumnName = "Element ID";

        /// <summary>
        /// Column name used to store the Design Part Ids in.
        /// </summary>
        private const string DesignPartIdColumnName = "Design Part ID";

        /// <summary>
        /// Column name used to store the Parent Part Id of Bolts in.
        /// </summary>
        private const string ParentPartIdColumnName = "Parent Part ID";

        /// <summary>
        /// Column name used to store the Parent Located Part Id of Bolts in.
        /// </summary>
        private const string ParentLocatedPartIdColumnName = "Parent Located Part ID";

        /// <summary>
        /// Column name used to store the Located Joint System Id of Bolts in.
        /// </summary>
        private const string LocatedJointSystemIdColumnName = "Located Joint System ID";

        /// <summary>
        /// Column name used to store the Bolt Ids in.
        /// </summary>
        private const string BoltIdColumnName = "Bolt ID";

        /// <summary>
        /// Column name used to store the Bolt Diameter.
        /// </summary>
        private const string BoltDiameterColumnName = "Diameter";

        /// <summary>
        /// Column name used to store the Length.
        /// </summary>
        private const string LengthColumnName = "Length";

        /// <summary>
        /// Column name used to store the Type.
        /// </summary>
        private const string OwnerShipColumnName = "Ownership";

        /// <summary>
        /// Column name used to store the Weld Ids in.
        /// </summary>
        private const string WeldIdColumnName = "Weld ID";

        /// <summary>
        /// Column name used to store the Weld Width.
        /// </summary>
        private const string WeldWidthColumnName = "Width";

        /// <summary>
        /// Column name used to store the Weld Type.
        /// </summary>
        private const string WeldTypeColumnName = "Type";

        /// <summary>
        /// Column name used to store the Bolt Grade.
        /// </summary>
        private const string BoltGradeColumnName = "Grade";

        /// <summary>
        /// Column name used to store the Hole Ids in.
        /// </summary>
        private const string HoleIdColumnName = "Hole ID";

        /// <summary>
        /// Column name used to store whether the hole or not in.
        /// </summary>
        private const string IsHoleColumnName = "Is Hole";

        /// <summary>
        /// Column name used to store the size of the assembly.
        /// </summary>
        private const string SizeColumnName = "Size";

        /// <summary>
        /// Column name used to store the body type of the assembly.
        /// </summary>
        private const string BodyTypeColumnName = "BodyType";

        /// <summary>
        /// Represents the StruWalker model.
        /// </summary>
        private StruWalkerModel mModel;

        /// <summary>
        /// Represents the full path to the VRML file, to import into StruWalker.
        /// </summary>
        private string mVrmlPath;

        /// <summary>
        /// Represents the full path to the HTML file, to import into StruWalker.
        /// </summary>
        private string mHtmlPath;

        /// <summary>
        /// Stack used to store descriptions in.
        /// </summary>
        private Stack<string> mDescriptionStack = new Stack<string>();

        /// <summary>
        /// Dictionary used to map vrml nodes to StruWalker bodies.
        /// </summary>
        private Dictionary<VrmlNode, Body> mVrmlNodeBodyMap = new Dictionary<VrmlNode, Body>();

        /// <summary>
        /// Scale used to convert from RAZOR units to metric.
        /// </summary>
        private double mScale = 0;

        /// <summary>
        /// A variable, which specifies whether the process is reading gridlines.
        /// </summary>
        private bool mReadingGridLines = false;

        /// <summary>
        /// Stores the gridline name from the previous frame, for use in the current frame.
        /// </summary>
        private string mPreviousGridText = string.Empty;

        #endregion

        #region Methods ----------------------------------------------------------------------------

        /// <summary>
        /// Loads the model using the asynchronous method.
        /// </summary>
        /// <returns>The StruWalkerModel containing the loaded model.</returns>
        protected override StruWalkerModel LoadModel()
        {
            return ReadVrmlFile(mVrmlPath, mHtmlPath);
        }

        /// <summary>
        /// Initites an asynchronous call to ReadVrmlFile.
        /// </summary>
        /// <param name="vrmlPath">The path to the VRML.</param>
        /// <param name="htmlPath">The path to the HTML.</param>
        /// <param name="scale">The scale factor between Razor units and Meters.</param>
        public void AsynchronousReadVrmlFile(string vrmlPath, string htmlPath, double scale)
        {
            // These fields are set before the worker starts because LoadModel reads them on the
            // worker.
            mScale = scale;
            mVrmlPath = vrmlPath;
            mHtmlPath = htmlPath;

            mBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Reads a VRML file into a StructaWalkerModel.
        /// </summary>
        /// <param name="vrmlPath">Path to the VRML file.</param>
        /// <param name="htmlPath">Path to the corresponding HTML file.</param>
        /// <returns>A StruWalkerModel containing the model.</returns>
        public StruWalkerModel ReadVrmlFile(string vrmlPath, string htmlPath)
        {
            // Initialize the StruWalker Model
            mModel = new StruWalkerModel(StruWalkerModel.ModelSource.Vrml);
            string assemblyName = System.IO.Path.GetFileNameWithoutExtension(vrmlPath);
            // A "_ctv" suffix is dropped from the model name, so "Frame_ctv.wrl" is named "Frame".
            if (assemblyName.EndsWith("_ctv"))
            {
                // 4 is the length of "_ctv".
                assemblyName = assemblyName.Remove(assemblyName.Length - 4);
            }
            mModel.Name = assemblyName;
            mModel.DataValidityUncertain = true;
            // The definition is kept in a static field, so each read replaces it. It must be set
            // before traversal and cross-referencing, which write BodyType through it.
            BodyTypeDefinition = mModel.AddAttributeDefinition(BodyTypeColumnName, typeof(Body.BodyType));

            // Ensure we have a model identifier
            if (string.IsNullOrEmpty(mModel.Identifier))
            {
                mModel.Identifier = Guid.NewGuid().ToString();
            }

            // Add attribute to the document
            AttributeDefinition documentDescriptionDefinition = mModel.AddAttributeDefinition("Description", typeof(string));

            // Parse the VRML file to extract produce a list of shapes and their parameters
            VrmlParser vrmlParser = new VrmlParser();
            mBackgroundWorker.ReportProgress(0, StruCadSystemStrings.ParsingVRMLFileCaption);
            vrmlParser.ReadVrmlFile(vrmlPath);

            // Without HTML, geometry extraction is the last progress step reported.
            if (htmlPath != null)
                mBackgroundWorker.ReportProgress(10, StruCadSystemStrings.ExtractingGeometryCaption);
            else
                mBackgroundWorker.ReportProgress(50, StruCadSystemStrings.ExtractingGeometryCaption);

            // A quarter turn about X puts the file's vertical Y axis along the model's Z axis.
            Matrix4 transform = Matrix4.Identity;
            transform.Matrix3 = Matrix3.XRotation(Math.PI / 2);

            // mScale is set only by AsynchronousReadVrmlFile. Its initial value is 0.
            transform *= Matrix4.ScaleMatrix(mScale);
            // Descriptions and the body cache carry across all top-level nodes.
            foreach (VrmlNode node in vrmlParser.Nodes)
            {
                TraverseHierarchy(node, transform);
            }

            // The HTML pass runs after traversal because it matches table rows to entities through
            // their Description attribute.
            if (htmlPath != null)
            {
                mBackgroundWorker.ReportProgress(20, StruCadSystemStrings.ExtractingMaterialDataCaption);
                List<DataTable> tables = ExtractTablesFromHtml(htmlPath);

                PopulateAttributesFromTables(tables);

                mBackgroundWorker.ReportProgress(95, StruCadSystemStrings.DrillingHolesCaption);

                // Drilling comes last. It needs the hole flags, parent links and assemblies set by
                // the attribute pass.
                DrillHolesInModel(mModel);

                mBackgroundWorker.ReportProgress(100, StruCadSystemStrings.ImportCompleteCaption);
            }

            return mModel;
        }

        /// <summary>
        /// Extracts all the tables from an HTML file into DataTables.
        /// </summary>
        /// <param name="htmlPath">The path to the HTML file to import.</param>
        /// <returns>A list of DataTables.</returns>
        private List<DataTable> ExtractTablesFromHtml(string htmlPath)
        {
            // Extract tables from HTML file
            HtmlDocument document = new HtmlDocument();
            document.Load(htmlPath);

            int tableIndex = 0;
            List<DataTable> tables = new List<DataTable>();
            
            // Convert tables to DataTables
            foreach (HtmlNode tableNode in document.DocumentNode.SelectNodes("//table") ?? Enumerable.Empty<HtmlNode>())
            {
                List<string> columnsToRemove = new List<string>();
                List<HTMLUnits> units = new List<HTMLUnits>();

                DataTable table = new DataTable("Table " + tableIndex);

                
                // The header comes from the first tr, either directly in the table or under tbody.
                // Only td cells are read, not th.
                HtmlNodeCollection headerRow = tableNode.SelectNodes("(tr|tbody/tr)[1]/td");
                int headerIndex = 0;
                // Column position is the key used throughout. units[i] and dataRow[i] must match
                // header cell i.
                foreach (HtmlNode headerNode in headerRow)
                {

                    // Get the header of a table, through dispensing with the outlying tags accordingly.
                    HtmlTextNode cellText = headerNode.SelectSingleNode("b/nobr/text()") as HtmlTextNode;
                    if (cellText == null)
                        cellText = headerNode.SelectSingleNode("b/text()") as HtmlTextNode;
                    
                    // Ensure Columns have a unique name
                    string columnName = "Column " + headerIndex;
                    // A header cell without bold text keeps the positional name "Column n".
                    if (cellText != null)
                    {
                        columnName = HttpUtility.HtmlDecode(cellText.Text).Trim();
                        // A repeated name gets dots appended until it is unique, so a second
                        // "Length" becomes "Length.". The renamed column is still added so that
                        // cell positions stay aligned, and it is removed after the rows are
                        // filled.
                        if (table.Columns.Contains(columnName))
                        {
                            while (table.Columns.Contains(columnName))
                                columnName += ".";

                            columnsToRemove.Add(columnName);
                        }
                    }

                    Type columnType = typeof(string);

                    // Find the units of the column by extracting it from the Header.
                    HTMLUnits columnUnit = HTMLUnits.Unknown;
                    // The unit must match the font text exactly, such as "(Inch)". Any other text
                    // leaves the column as a string.
                    HtmlNode unitNode = headerNode.SelectSingleNode("font");
                    if (unitNode != null)
                    {
                        switch (unitNode.InnerText)
                        {
                            case "(Inch)":
                            case "(Inch per part)":
                                // "(Inch per part)" is read the same as "(Inch)".
                                columnType = typeof(Length);
                                columnUnit = HTMLUnits.Inch;
                                break;

                            case "(Foot)":
                                columnType = typeof(Length);
                                columnUnit = HTMLUnits.Foot;
                                break;

                            case "(Millimeters)":
                                columnType = typeof(Length);
                                columnUnit = HTMLUnits.Millimiters;
                                break;

                            case "(Lbs)":
                                columnType = typeof(Mass);
                                columnUnit = HTMLUnits.Lbs;
                                break;

                            case "(Inch2 per part)":
                                columnType = typeof(Area);
                                columnUnit = HTMLUnits.InchSquared;
                                break;
                        }
                    }

                    // Add the Column
                    DataColumn column = table.Columns.Add(columnName, columnType);
                    units.Add(columnUnit);

                    headerIndex++;
                }

                // Parse each row
                HtmlNodeCollection rowNodes = tableNode.SelectNodes("(tr|tbody/tr)[position()>1]");
                foreach (HtmlNode rowNode in rowNodes ?? Enumerable.Empty<HtmlNode>())
                {
                    DataRow dataRow = table.NewRow();

                    // Parse eqch cell within the row, representing a cell within the DataTable.
                    headerIndex = 0;
                    // Cells are placed by position. A row must not have more td cells than the
                    // header row.
                    HtmlNodeCollection cellNodes = rowNode.SelectNodes("td");
                    foreach (HtmlNode cellNode in cellNodes)
                    {
                        string cellValue = HttpUtility.HtmlDecode(cellNode.InnerText).Trim();

                        // Null means an empty cell or an unparsable number. The cell then stays
                        // DBNull.
                        object value = GetValueAsType(cellValue, units[headerIndex]);
                        if (value != null)
                        {
                            dataRow[headerIndex] = value;
                        }

                        headerIndex++;
                    }

                    table.Rows.Add(dataRow);
                }

                // Removal waits until the rows are filled so positions stay valid during filling.
                foreach (string columnToRemove in columnsToRemove)
                {
                    table.Columns.Remove(columnToRemove);
                }

                tables.Add(table);
                tableIndex++;
            }

            // Check table count
            if (tables.Count == 0)
                throw new HtmlParseException(string.Format("Expecting to find at least one table in {0} but found {1} instead", htmlPath, tables.Count));

            return tables;
        }

        /// <summary>
        /// Represents the known units within the HTML.
        /// </summary>
        private enum HTMLUnits
        {
            Unknown,
            Inch,
            Foot,
            Millimiters,
            Lbs,
            InchSquared
        }

        /// <summary>
        /// Gets the value as the most suitable since type, based the description provided at the Header.
        /// </summary>
        /// <param name="stringValue">The string value of the cell.</param>
        /// <param name="units">The units specified by the column, to convert the value from.</param>
        /// <returns>The Cell with the most suitable data type and value.</returns>
        private object GetValueAsType(string stringValue, HTMLUnits units)
        {
            object retValue = null;

            // Process value - string format, type, etc.
            if (stringValue != string.Empty)
            {
                // A column without a recognised unit keeps the raw text.
                if (units == HTMLUnits.Unknown)
                {
                    retValue = stringValue;
                }
                else
                {
                    // A "T=" prefix is stripped, so "T=0.375" in an inch column becomes 0.375
                    // inches.
                    if (stringValue.StartsWith("T="))
                    {
                        stringValue = stringValue.Remove(0, 2);
                    }

                    double value;
                    // NumberStyles.Any with the invariant culture accepts thousands separators, so
                    // "1,250" parses as 1250. Non-numeric text in a unit column returns null.
                    if (double.TryParse(stringValue, NumberStyles.Any,  NumberFormatInfo.InvariantInfo, out value))
                    {
                        Length retLength = default(Length);
                        Area retArea = default(Area);
                        Mass retMass = default(Mass);

                        switch (units)
                        {
                            case HTMLUnits.Inch:
                                // 12 in an Inch column becomes a Length of 12 inches.
                                retLength.TotalInches = value;
                                retValue = retLength;
                                break;

                            case HTMLUnits.Foot:
                                retLength.TotalFeet = value;
                                retValue = retLength;
                                break;

                            case HTMLUnits.Millimiters:
                                retLength.Millimeters = value;
                                retValue = retLength;
                                break;

                            case HTMLUnits.Lbs:
                                retMass.Pounds = value;
                                retValue = retMass;
                                break;

                            case HTMLUnits.InchSquared:
                                retArea.TotalInchesSquared = value;
                                retValue = retArea;
                                break;
                        }
                    }
                }
            }            

            return retValue;
        }

        /// <summary>
        /// Populates the attributes of the StruWalker Model entities from the Data in the HTML file.
        /// </summary>
        /// <param name="tables">The list of tables contained in the HTML.</param>
        private void PopulateAttributesFromTables(List<DataTable> tables)
        {
            // Create Assemblies
            if (tables.Count > 2)
            {
                // Table positions are fixed: 0 holds parts, 2 holds assemblies and 3 holds bolts.
                // Assemblies are created first so the parts pass can add entities to them.
                DataTable assemblyList = tables[2];
                CreateAssembliesFromTable(assemblyList);
            }

            // Populate the Entities
            if (tables.Count > 0)
            {
                DataTable partList = tables[0];
                DataTable boltList = tables.Count > 3 ? tables[3] : null;
                
                PopulateAttributesFromPartListTable(partList, boltList);
            }
        }

        /// <summary>
        /// Creates assemblies within the StruWalkerModel, from the Table passed in.
        /// </summary>
        /// <param name="assemblyList">The list of assemblies.</param>
        private void CreateAssembliesFromTable(DataTable assemblyList)
        {
            // Indexed in step with the table columns.
            List<AttributeDefinition> attributeDefinitions = new List<AttributeDefinition>();  // Cache the attribute definitions

            // Check whether the Assemblies Table contains an Assembly Id - if so, it means there exists
            // valid data here that can be used to form assemblies.
            if (assemblyList.Columns.Contains(AssemblyIdColumnName))
            {
                DataColumn assemblyIdColumn = assemblyList.Columns[AssemblyIdColumnName];

                // Add all Attributes
                foreach (DataColumn column in assemblyList.Columns)
                {
                    // Add Attribute to Document - it might be new
                    AttributeDefinition attributeDefinition = mModel.AddAttributeDefinition(column.ColumnName, column.DataType);
                    attributeDefinitions.Add(attributeDefinition);
                }

                foreach (DataRow row in assemblyList.Rows)
                {
                    // Parse the Assembly Ids - it is possible there is more than one
                    string assemblyIdString = row[AssemblyIdColumnName] as string;
                    // Only string cells are read. An empty cell holds DBNull and is skipped.
                    if (assemblyIdString != null)
                    {
                        // One Assembly is created per id, each with the row's other values. "12
                        // 15" gives two assemblies. Tokens that do not parse, such as those left
                        // by double spaces, are skipped.
                        string[] assemblyIds = assemblyIdString.Trim().Split(' ');

                       foreach (string assemblyId in assemblyIds)
                        {
                            int assemblyIdInt;
                            if (int.TryParse(assemblyId, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out assemblyIdInt))
                            {
                                Assembly assembly = new Assembly(mModel);
                                assembly.Attributes[BodyTypeDefinition] = Body.BodyType.Assembly;

                                for (int i = 0; i < assemblyList.Columns.Count; i++)
                                {
                                    // Move through the values and copy the attributes
                                    if (assemblyList.Columns[i].ColumnName == AssemblyIdColumnName)
                                    {
                                        // Store Assembly as a string
                                        assembly.Attributes[attributeDefinitions[i]] = assemblyIdInt.ToString();
                                    }
                                    else if (row[i] != System.DBNull.Value)
                                    {
                                        // Empty cells are not copied, so the attribute stays
                                        // absent.
                                        assembly.Attributes[attributeDefinitions[i]] = row[i];
                                    }
                                }

                                mModel.AddAssembly(assembly);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Populates the Attributes of the Entities of the StruWalkerModel from the Table passed in.
        /// </summary>
        /// <param name="partList">The list of parts.</param>
        /// <param name="boltList">The list of bolts.</param>
        private void PopulateAttributesFromPartListTable(DataTable partList, DataTable boltList)
        {
            List<AttributeDefinition> attributeDefinitions = new List<AttributeDefinition>();  // Cache the attribute definitions

            // Store the Column from the Table, which is used to uniquely identify each Part.
            DataColumn partIdColumn = null;
            DataColumn locatedPartIdColumn = null;
            DataColumn elementIdColumn = null;
            DataColumn designPartIdColumn = null;
            DataColumn sizeIdColumn = null;

            // Add all Attributes
            if (partList.Columns.Contains(PartIdColumnName))
                partIdColumn = partList.Columns[PartIdColumnName];

            if (partList.Columns.Contains(LocatedPartIdColumnName))
                locatedPartIdColumn = partList.Columns[LocatedPartIdColumnName];

            if (partList.Columns.Contains(ElementIdColumnName))
                elementIdColumn = partList.Columns[ElementIdColumnName];

            if (partList.Columns.Contains(DesignPartIdColumnName))
                designPartIdColumn = partList.Columns[DesignPartIdColumnName];

            if(partList.Columns.Contains(SizeColumnName))
                sizeIdColumn = partList.Columns[SizeColumnName];

            // Attach relevant Attributes within Table

            // Add Attributes
            foreach (DataColumn column in partList.Columns)
            {
                // Check if we have this attribute or not already
                AttributeDefinition attributeDefinition = mModel.AttributeDefinitions.FirstOrDefault(x => x.Key == column.ColumnName);
                // An existing definition, for example one from the assembly table, is reused so a
                // column name maps to one definition.
                if (attributeDefinition == null)
                {
                    // Add Attribute to StruWalkerModel - it might be new
                    attributeDefinition = mModel.AddAttributeDefinition(column.ColumnName, column.DataType);
                }

                attributeDefinitions.Add(attributeDefinition);
            }
            
            // Keep track of how many times mark has been seen for duplicates
            Dictionary<string, int> count = new Dictionary<string, int>();
            // Prefill as all parts to be read from start
            foreach(DataRow row in partList.Rows)
            {
                // The count is keyed by each row's first cell. A value repeated in another row
                // makes Add throw.
                count.Add(row[0].ToString(), 0);
            }

            AttributeDefinition holeDefinition = mModel.AddAttributeDefinition(IsHoleColumnName, typeof(bool));
            AttributeDefinition parentPartIdDefinition = mModel.AddAttributeDefinition(ParentPartIdColumnName, typeof(string));
            AttributeDefinition parentLocatedPartIdDefinition = mModel.AddAttributeDefinition(ParentLocatedPartIdColumnName, typeof(string));
            AttributeDefinition locatedJointSystemIdDefinition = mModel.AddAttributeDefinition(LocatedJointSystemIdColumnName, typeof(int));
            AttributeDefinition boltIdDefinition = mModel.AddAttributeDefinition(BoltIdColumnName, typeof(int));
            AttributeDefinition weldIdDefinition = mModel.AddAttributeDefinition(WeldIdColumnName, typeof(int));
            AttributeDefinition holeIdDefinition = mModel.AddAttributeDefinition(HoleIdColumnName, typeof(int));
            AttributeDefinition assemblyIdDefinition = mModel.GetAttributeDefinition(AssemblyIdColumnName);

            // Driling stored for last due to document update use case.
            int index = 0;

            // Add part info
            for (int i = 0; i < mModel.Entities.Count; i++)
            {
                Entity entity = mModel.Entities[i];

                // Every entity gets a fresh, empty attachment list.
                FileListAttribute fileAttributes = new FileListAttribute();
                entity.SetAttribute<FileListAttribute>("FileAttachments", fileAttributes);

                index++;

                // Progress for this pass falls between CrossReferenceProgressPercentage and 85,
                // the value reported when the pass ends.
                int progress = ProgressHelper.GetTotalProgress(index, mModel.Entities.Count, CrossReferenceProgressPercentage, 85);
                mBackgroundWorker.ReportProgress(progress, string.Format(StruCadSystemStrings.FetchingEntityMaterialDataCaption, index, mModel.Entities.Count));

                // Info to cross reference with tables
                int partId = -1;
                // -1 marks a tag absent from the description. Parsed values are never negative.
                int locatedPartId = -1;
                int assemblyId = -1;
                int elementId = -1;
                int designPartId = -1;
                int locatedJointSystemId = -1;
                int jointSystemModelMarkId = -1;
                int fastenerMechanismId = -1;
                int jointSystemWeldId = -1;
                int weldMechanismId = -1;
                int mechanicalDeviceId = -1;
                int fittingValueHoleId = -1;

                string description;
                if (entity.GetAttribute<string>("Description", out description))
                {
                    // Picks up KEY#number tokens, with uppercase keys only. "P#17 LP#42 LA#3"
                    // gives part 17, located part 42 and assembly 3. When a key repeats, the later
                    // value wins.
                    MatchCollection matches = DescriptionIdRegex.Matches(description);
                    foreach (Match match in matches)
                    {
                        string key = match.Groups[1].Value;
                        // \d+ ensures digits only. A run too long for int makes int.Parse throw.
                        int value = int.Parse(match.Groups[2].Value);

                        // Keys not listed are ignored.
                        switch (key)
                        {
                            case "P":
                                partId = value;
                                break;
                            case "LP":
                                locatedPartId = value;
                                break;
                            case "LA":
                                assemblyId = value;
                                break;
                            case "E":
                                elementId = value;
                                break;
                            case "DP":
                                designPartId = value;
                                break;
                            case "LJS":
                                locatedJointSystemId = value;
                                break;
                            case "JSM":
                                jointSystemModelMarkId = value;
                                break;
                            case "FM":
                                fastenerMechanismId = value;
                                break;
                            case "JSW":
                                jointSystemWeldId = value;
                                break;
                            case "WM":
                                weldMechanismId = value;
                                break;
                            case "LF":
                                mechanicalDeviceId = value;
                                break;
                            case "FVH":
                                fittingValueHoleId = value;
                                break;
                        }
                    }
                }

                // The row stays null for holes, bolts, welds and unmatched entities, so no table
                // cells are copied to them.
                DataRow row = null;

                // Deal with Holes
                if (locatedPartId != -1 && partId != -1 && mechanicalDeviceId != -1 && fittingValueHoleId != -1)
                {
                    entity.Attributes[BodyTypeDefinition] = Body.BodyType.Part;
                    entity.Attributes[holeDefinition] = true;
                    // When the description had no LA tag, the stored assembly id is "-1".
                    entity.Attributes[assemblyIdDefinition] = assemblyId.ToString();
                    entity.Attributes[parentPartIdDefinition] = partId.ToString();
                    entity.Attributes[parentLocatedPartIdDefinition] = locatedPartId.ToString();
                    entity.Attributes[holeIdDefinition] = fittingValueHoleId;
                }           
                // Get Part Row if it has one
                else if (partIdColumn != null && locatedPartIdColumn != null && partId != -1 && locatedPartId != -1)
                {
                    // The first row is used whose part and located part cells both contain these
                    // ids as space-separated tokens.
                    row = FindTableRow(partList, new List<Pair<DataColumn, int>>() { new Pair<DataColumn, int>() { First = partIdColumn, Second = partId },
                                                                                      new Pair<DataColumn, int>() { First = locatedPartIdColumn, Second = locatedPartId } });
                    // Part is provisional. The Size column below can change it to Plate or Member.
                    entity.Attributes[BodyTypeDefinition] = Body.BodyType.Part;
                }
                else if (elementIdColumn != null && elementId != -1)
                {
                    row = FindTableRow(partList, new List<Pair<DataColumn, int>>() { new Pair<DataColumn, int>() { First = elementIdColumn, Second = elementId } });
                    entity.Attributes[BodyTypeDefinition] = Body.BodyType.Part;
                }
                else if (partIdColumn != null && designPartIdColumn != null && partId != -1 && designPartId != -1)
                {
                    row = FindTableRow(partList, new List<Pair<DataColumn, int>>() { new Pair<DataColumn, int>() { First = partIdColumn, Second = partId },
                                                                                     new Pair<DataColumn, int>() { First = designPartIdColumn, Second = designPartId } });
                    entity.Attributes[BodyTypeDefinition] = Body.BodyType.Part;
                }

                // If the Attribute is Bolt - deal with Bolt
                else if (locatedJointSystemId != -1 && jointSystemModelMarkId != -1 && fastenerMechanismId != -1)
                {
                    // A bolt needs LJS, JSM and FM. The whole description is parsed for its
                    // fields.
                    ProcessBolt(description, entity, assemblyIdDefinition, assemblyId, locatedJointSystemIdDefinition, locatedJointSystemId, boltIdDefinition, fastenerMechanismId);
                }
                // If the Ateement is Weld - deal with Weld
                else if (locatedJointSystemId != -1 && jointSystemWeldId != -1 && weldMechanismId != -1)
                {
                    ProcessWeld(description, entity, assemblyIdDefinition, assemblyId, locatedJointSystemIdDefinition, locatedJointSystemId, weldIdDefinition, weldMechanismId);
                }

                // Add Attributes to Entity from Row if Row is valid
                if (row != null)
                {
                    for (int j = 0; j < partList.Columns.Count; j++)
                    {
                        // Chekc if Row is Valid
                        if (row[j] != System.DBNull.Value)
                        {

                            // Check whether the value in question is the PartId or LocatedPartId
                            // If so, we need to the the nth element of the space delimited zrl id
                            if (partIdColumn == partList.Columns[j] || locatedPartIdColumn == partList.Columns[j])
                            {
                                // One row can stand for several located parts, with their ids
                                // separated by spaces.
                                string[] ids = row[j].ToString().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                                // Reaching here needs a "Qty" column with an integer value. When
                                // Qty is no more than the id count and there are several ids, the
                                // nth entity matched to this row gets the nth id. With Qty 3 and
                                // "101 102 103", the entities get 101, 102 and 103 in turn.
                                if (Convert.ToInt32(row["Qty"].ToString()) <= ids.Length && ids.Length > 1)
                                {
                                    // Counts how many entities have already used this row, keyed
                                    // by its first cell.
                                    int retIndex = count[row[0].ToString()];

                                    // Once the count passes the last id, the whole cell is copied
                                    // instead.
                                    if (!(retIndex > ids.Length - 1))
                                    {
                                        entity.Attributes[attributeDefinitions[j]] = ids[retIndex];
                                        // continue skips the Size check and the whole-cell copy
                                        // for this column.
                                        continue;
                                    }
                                }
                            }

                            // Check if column of interest, and if so, figure out the type of the body.
                            if (sizeIdColumn == partList.Columns[j])
                            {
                                // Size text starting with uppercase "PL" marks a plate. Any other
                                // size marks a member.
                                if (row[j].ToString().StartsWith("PL"))
                                {
                                    entity.Attributes[BodyTypeDefinition] = Body.BodyType.Plate;
                                }
                                else
                                {
                                    entity.Attributes[BodyTypeDefinition] = Body.BodyType.Member;
                                }
                            }

                            entity.Attributes[attributeDefinitions[j]] = row[j];
                        }
                    }

                    // Keep record of copies used
                    if (count[row[0].ToString()] < Convert.ToInt32(row["Qty"].ToString()))
                        count[row[0].ToString()]++;
                }

                // Add Entity to Assembly - if there is an entry for it
                if (assemblyId != -1)
                {
                    // An entity whose assembly id matches no created assembly stays outside every
                    // assembly.
                    Assembly assembly = FindAssembly(assemblyId, assemblyIdDefinition);
                    if (assembly != null)
                    {
                        assembly.AddEntity(entity);
                    }
                }
            }

            // Step 2: Add Holes into unique document properties - now the assemblies are populated, do processing
            AttributeDefinition partIdDefinition = mModel.GetAttributeDefinition(PartIdColumnName);
            AttributeDefinition locatedPartIdDefinition = mModel.GetAttributeDefinition(LocatedPartIdColumnName);

            // Add Holes
            mBackgroundWorker.ReportProgress(85, StruCadSystemStrings.ProcessingAttributesCaption);
            // Holes are the entities holding the hole attribute. Each one is linked to a parent
            // part only after all entities have been tagged.
            var holeEntities = mModel.Entities.Where(entity => entity.Attributes.ContainsKey(holeDefinition));
            foreach (Entity holeEntity in holeEntities)
            {
                string partId = holeEntity.Attributes[parentPartIdDefinition].ToString();
                string locatedPartId = holeEntity.Attributes[parentLocatedPartIdDefinition].ToString();

                // Stored part ids can be a single id or the full space-separated list, so they are
                // split before the comparison.
                var partEntities = mModel.Entities.Where(entity => entity.Attributes.ContainsKey(partIdDefinition) && entity.Attributes.ContainsKey(locatedPartIdDefinition));
                var possibleParentEntities = partEntities.Where(part => part.Attributes[partIdDefinition].ToString().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Contains(partId) && part.Attributes[locatedPartIdDefinition].ToString().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Contains(locatedPartId));
                // A parent must be in the hole's assembly. When none fits, ParentEntity is null
                // and the hole is not drilled.
                var parentEntities = possibleParentEntities.Where(parent => parent.ParentAssembly == holeEntity.ParentAssembly);

                holeEntity.ParentEntity = parentEntities.FirstOrDefault();
            }

            // Clean up memory
            count.Clear();
        }

        /// <summary>
        /// Finds the Table Row containing the column ids and row values.
        /// </summary>
        /// <param name="table">The table to search through.</param>
        /// <param name="columnIds">The column, value pairs to search for.</param>
        /// <returns>The DataRow, or a null if none was found.</returns>
        private DataRow FindTableRow(DataTable table, List<Pair<DataColumn, int>> columnIds)
        {
            List<string> rowValues = columnIds.Select(x => x.Second.ToString()).ToList();

            foreach (DataRow row in table.Rows)
            {
                int matchCount = 0;
                for (int i = 0; i < columnIds.Count; i++)
                {
                    DataColumn column = columnIds[i].First;
                    // Only string cells can match. A column typed as Length, Mass or Area never
                    // matches here.
                    string value = row[column] as string;
                    if (value != null)
                    {
                        // "101 102" matches 102. Split(' ') keeps empty tokens, which never equal
                        // a number.
                        string[] values = value.Trim().Split(' ');
                        if (values.Contains(rowValues[i]))
                        {
                            matchCount++;
                        }
                    }
                }

                // Every pair must match within the same row, and the first such row wins.
                if (matchCount == columnIds.Count)
                    return row;
            }

            return null;
        }

        /// <summary>
        /// Finds the Assembly based on the passed in Assembly Id.
        /// </summary>
        /// <param name="assemblyId">The Assembly Id.</param>
        /// <param name="assemblyIdDefinition">The StruWalkerModel's Assembly Id Attribute Definition.</param>
        /// <returns>The Assembly with the passed in Assembly Id, or null if none was found.</returns>
        private Assembly FindAssembly(int assemblyId, AttributeDefinition assemblyIdDefinition)
        {
            // Assembly ids are compared as text because CreateAssembliesFromTable stores them as
            // strings.
            string assemblyIdString = assemblyId.ToString();
            foreach (Assembly assembly in mModel.Assemblies)
            {
                if (assembly.Attributes.ContainsKey(assemblyIdDefinition) && assembly.Attributes[assemblyIdDefinition].ToString() == assemblyIdString)
                {
                    return assembly;
                }
            }

            return null;
        }

        /// <summary>
        /// Traverses the nodes in the tree to generate the convert and add the appropriate objects to the model.
        /// </summary>
        /// <param name="node">The node to traverse.</param>
        /// <param name="transform">The currently accumulated transform.</param>
        private void TraverseHierarchy(VrmlNode node, Matrix4 transform)
        {
            // These locals record what this call itself pushed or set. The teardown after the
            // children then undoes only that.
            bool addedDescription = false;
            bool readingGridLines = false;
            List<VrmlNode> childNodes = null;
            switch (node.NodeType)
            {
                case "Anchor":
                    {
                        // Combine description element with URL
                        VrmlElement descriptionElement = node.GetElement("description");
                        string description = string.Empty;
                        if (descriptionElement != null)
                        {
                            description = descriptionElement.FieldValue.StringValue;
                        }
                        VrmlElement urlElement = node.GetElement("url");
                        if (urlElement != null)
                        {
                            List<string> urlList = urlElement.FieldValue.StringListValue;
                            if (urlList.Count > 0)
                            {
                                string url = urlList[0];
                                // Takes the text between "p.document.write('" and the next "');"
                                // in the first URL and appends it to the description with no
                                // separator. A URL containing p.document.write('P#5 LP#9'); adds
                                // "P#5 LP#9".
                                int start = url.IndexOf("p.document.write('");
                                if (start != -1)
                                {
                                    start = start + "p.document.write('".Length;
                                    int end = url.IndexOf("');", start);
                                    if (end != -1)
                                    {
                                        string array = url.Substring(start, end - start);
                                        description += array;
                                    }
                                }
                            }

                        }

                        // An empty description is not pushed, so shapes below keep the nearest
                        // enclosing description.
                        if (description != string.Empty)
                        {
                            mDescriptionStack.Push(description);
                            addedDescription = true;
                        }
                        childNodes = node.GetChildNodeList("children");
                    }
                    break;

                case "Collision":
                case "Billboard":
                    {
                        childNodes = node.GetChildNodeList("children");
                    }
                    break;

                case "Group":
                    {
                        childNodes = node.GetChildNodeList("children");
                    }
                    break;
                // Every LOD level is traversed, so each level's shapes become entities.
                case "LOD":
                    {
                        childNodes = node.GetChildNodeList("level");
                    }
                    break;

                case "Shape":
                    {
                        ExtractShape(node, transform);
                    }
                    break;

                // Every choice of a Switch is traversed, whatever its selection. A node name
                // starting "GRID" turns on grid mode for its subtree.
                case "Switch":
                    {
                        childNodes = node.GetChildNodeList("choice");
                        if (node.NodeName.StartsWith("GRID"))
                        {
                            mReadingGridLines = true;
                            readingGridLines = true;
                        }
                    }

                    break;

                // Combines the fields in the VRML order T·C·R·SR·S·SR⁻¹·C⁻¹, each post-multiplied
                // onto the inherited transform. Changing the order of the steps below changes
                // where the children land.
                case "Transform":
                    {
                        // Combine the various transformations
                        Vector3? translation = null;
                        Matrix3? rotation = null;
                        Vector3? scale = null;
                        Vector3? center = null;
                        Matrix3? scaleOrientation = null;

                        foreach (VrmlElement element in node.Elements)
                        {
                            // Any Transform field not listed stops the import with a
                            // VrmlException.
                            switch (element.FieldId)
                            {
                                case "translation":
                                    translation = element.FieldValue.Vector3Value;
                                    break;
                                case "rotation":
                                    rotation = ToRotation(element.FieldValue.Vector4Value);
                                    break;
                                case "scale":
                                    scale = element.FieldValue.Vector3Value;
                                    break;
                                case "center":
                                    center = element.FieldValue.Vector3Value;
                                    break;
                                case "scaleOrientation":
                                    scaleOrientation = ToRotation(element.FieldValue.Vector4Value);
                                    break;
                                // children is read after the loop. Bounding box and event fields
                                // are ignored.
                                case "children":
                                case "bboxCenter":
                                case "bboxSize":
                                case "addChildren":
                                case "removeChildren":
                                    break;

                                default:
                                    throw new VrmlException("Unrecognised transform field: " + element.FieldId);
                            }
                        }

                        if (translation.HasValue)
                            transform = transform * Matrix4.TranslationMatrix(translation.Value);

                        if (center.HasValue)
                            transform = transform * Matrix4.TranslationMatrix(center.Value);

                        if (rotation.HasValue)
                            transform = transform * Matrix4.RotationMatrix(rotation.Value);

                        if (scaleOrientation.HasValue)
                            transform = transform * Matrix4.RotationMatrix(scaleOrientation.Value);

                        if (scale.HasValue)
                            transform = transform * Matrix4.ScaleMatrix(scale.Value);

                        if (scaleOrientation.HasValue)
                        {
                            // Undoes the scale orientation after scaling, so the scale acts along
                            // the rotated axes.
                            Matrix3 scaleInverse;
                            scaleOrientation.Value.GetInverse(out scaleInverse);

                            transform = transform * Matrix4.RotationMatrix(scaleInverse);
                        }

                        if (center.HasValue)
                            transform = transform * Matrix4.TranslationMatrix(-center.Value);

                        childNodes = node.GetChildNodeList("children");
                    }
                    break;

                // These nodes carry no geometry the model uses and are skipped. Inline files are
                // not followed.
                case "Background":
                case "Button":
                case "ColorInterpolator":
                case "CoordinateInterpolator":
                case "CylinderSensor":
                case "DirectionalLight":
                case "Fog":
                case "Inline":
                case "NavigationInfo":
                case "NormalInterpolator":
                case "OrientationInterpolator":
                case "PlaneSensor":
                case "PointLight":
                case "PositionInterpolator":
                case "ProximitySensor":
                case "ScalarInterpolator":
                case "Script":
                case "Sound":
                case "SpotLight":
                case "SphereSensor":
                case "TimeSensor":
                case "TouchSensor":
                case "Viewpoint":
                case "VisibilitySensor":
                case "WorldInfo":
                    // Ignore these leaf nodes
                    break;
                // Any node type not listed stops the whole import.
                default:
                    throw new VrmlException("Unrecognised node type: " + node.NodeType);
            }
            if (childNodes != null)
            {
                foreach (VrmlNode childNode in childNodes)
                {
                    TraverseHierarchy(childNode, transform);
                }
            }

            // Popping restores the enclosing Anchor's description for the siblings that follow.
            if (addedDescription)
            {
                mDescriptionStack.Pop();
            }
            if (readingGridLines)
            {
                mReadingGridLines = false;
            }
        }

        /// <summary>
        /// Extracts the specified shape into a StruWalkerModel (dispatching mesh/line generation).
        /// </summary>
        /// <param name="shapeNode">The VRML node to extract.</param>
        /// <param name="transform">The transform in which to apply the shape.</param>
        private void ExtractShape(VrmlNode shapeNode, Matrix4 transform)
        {  
            Color color = Color.White;
            
            VrmlNode appearanceNode = shapeNode.GetChildNode("appearance");
            if (appearanceNode != null)
            {
                VrmlNode materialNode = appearanceNode.GetChildNode("material");
                if (materialNode != null)
                {
                    VrmlElement colorElement = materialNode.GetElement("diffuseColor");
                    if (colorElement != null)
                    {
                        color = colorElement.FieldValue.ColorValue;
                    }
                }
            }
            
            VrmlNode geometryNode = shapeNode.GetChildNode("geometry");

            List<Vector3> vertices = null;
            List<List<int>> faces = null;
            // Faces count as solid unless the file sets solid FALSE.
            bool isSolid = true;
            switch (geometryNode.NodeType)
            {
                case "IndexedFaceSet":
                    {
                        VrmlElement solidElement = geometryNode.GetElement("solid");
                        if (solidElement != null)
                        {
                            if (!solidElement.FieldValue.BoolValue)
                                isSolid = false;
                        }

                        // An IndexedFaceSet without coord adds nothing.
                        if (geometryNode.GetElement("coord") != null)
                        {
                            vertices = geometryNode.GetElement("coord").FieldValue.NodeValue.GetElement("point").FieldValue.Vector3ListValue;
                            faces = SplitFaceList(geometryNode.GetElement("coordIndex").FieldValue.IntListValue);
                        }
                    }
                    break;
                case "Extrusion":
                    {
                        VrmlElement solidElement = geometryNode.GetElement("solid");
                        if (solidElement != null)
                        {
                            if (!solidElement.FieldValue.BoolValue)
                                isSolid = false;
                        }

                        List<Vector2> crossSection = geometryNode.GetElement("crossSection").FieldValue.Vector2ListValue;
                        // A cross-section that repeats its first point at the end has the
                        // duplicate dropped. The side faces close the ring through the modulo
                        // instead. An empty cross-section throws here.
                        if (crossSection[0] == crossSection.Last())
                            crossSection.RemoveAt(crossSection.Count - 1);

                        List<Vector3> spine = geometryNode.GetElement("spine").FieldValue.Vector3ListValue;
                        List<Vector2> scale = null;
                        List<Matrix3> orientation = null;

                        // Scale and orientation can be optional to save file size.
                        VrmlElement scaleElement = geometryNode.GetElement("scale");
                        if (scaleElement != null)
                        {
                            scale = scaleElement.FieldValue.Vector2ListValue;
                        }
                        VrmlElement orientationElement = geometryNode.GetElement("orientation");
                        if (orientationElement != null)
                        {
                            orientation = new List<Matrix3>();
                            foreach (Vector4 o in orientationElement.FieldValue.Vector4ListValue)
                            {
                                orientation.Add(ToRotation(o));
                            }
                        }

                        VrmlElement beginCapElement = geometryNode.GetElement("beginCap");
                        bool beginCap = true;
                        if (beginCapElement != null)
                        {
                            beginCap = beginCapElement.FieldValue.BoolValue;
                        }

                        VrmlElement endCapElement = geometryNode.GetElement("endCap");
                        bool endCap = true;
                        if (endCapElement != null)
                        {
                            endCap = endCapElement.FieldValue.BoolValue;
                        }

                        vertices = new List<Vector3>();
                        faces = new List<List<int>>();

                        // The 3 or more spine vertices define a negotiable central axis from which the profile is swept.
                        // Clockwise; z axis into page, y vertical.
                        // Negotiation at each spine vertex is done by 
                        // a) making the profile's xz plane perpendicular to the local offset direction to the next spine vertex, and
                        // b) making the profile normal (y axis) point out of the loop using the next-spine-vertex rule (i.e. if the spine
                        //    remains locally horizontal in x but deflects in z, the normal will be y.)

                        if (spine.Count >= 2)
                        {

                            // Find unit X, Y and Z axes - in X and Z perp. to local spine direction, Y is normal direction; all z into page

                            int vertexCount = spine.Count;
                            Vector3[] xh = new Vector3[vertexCount];
                            Vector3[] yh = new Vector3[vertexCount];
                            // For each interior spine point, the x axis is the chord from the
                            // previous to the next point. The y axis is the vector product of the
                            // two adjacent segments. Collinear neighbours give a zero y, which is
                            // caught below by its length.
                            for (int j = 1; j < vertexCount - 1; j++)
                            {
                                xh[j] = spine[j + 1] - spine[j - 1];
                                xh[j].Normalize();
                                yh[j] = (spine[j + 1] - spine[j]) * (spine[j - 1] - spine[j]);
                                yh[j].Normalize();
                            }

                            // Perform first and last vertices
                            if (spine[0] == spine[vertexCount - 1])
                            {
                                // The x axis is defined as the bi-sector of the spine angle at 0/last vertex if the spine is closed.
                                xh[0] = spine[1] - spine[vertexCount - 2];
                                // On a closed spine, the first and last points get the same x
                                // axis, running from the second point to the second-to-last point,
                                // so the seam lines up.
                                xh[0].Normalize();
                                xh[vertexCount - 1] = xh[0];


                                // The Yh axis is that of the plane containing the first and last vertices.
                                yh[0] = (spine[1] - spine[0]) * (spine[vertexCount - 2] - spine[vertexCount - 1]);
                                yh[0].Normalize();
                                yh[vertexCount - 1] = yh[0];
                            }
                            else
                            {
                                // On an open spine, the end axes follow the first and last
                                // segments, and the end y axes are copied from their neighbours.
                                // With only two spine points no y is computed here, so the
                                // fallback further down sets it.
                                xh[0] = spine[1] - spine[0];
                                xh[0].Normalize();
                                xh[vertexCount - 1] = spine[vertexCount - 1] - spine[vertexCount - 2];
                                xh[vertexCount - 1].Normalize();

                                // The Yh axis is that of the plane containing the first and last vertices.
                                yh[0] = yh[1];
                                yh[vertexCount - 1] = yh[vertexCount - 2];
                            }

                            // Make sure no Yh vertex vectors flip sense - this will cause error later on.
                            for (int j = 1; j < vertexCount; j++)
                            {
                                // % is the dot product here. A y axis pointing opposite to its
                                // predecessor is flipped, which chains along the spine and keeps
                                // all profiles on one side.
                                if ((yh[j] % yh[j - 1]) < 0)
                                    yh[j] = -yh[j];
                            }

                            // Make Yh vertices all the same, even if some vertices are colinear.
                            // If all vertices are colinear - and Yh is thus fully invalid - find any rotation that perpendicular to both the spine and xh.
                            Vector3 validYh = yh.FirstOrDefault(x => x.LengthSquared() > 0.5);
                            // The 0.5 threshold separates unit vectors from the zero vectors left
                            // by collinear spine points.
                            if (validYh.LengthSquared() > 0.5)
                            {
                                for (int j = 0; j < vertexCount; j++)
                                {
                                    // Degenerate y axes take the last valid one. Leading
                                    // degenerate ones take the first valid one.
                                    if (yh[j].LengthSquared() < 0.5)
                                        yh[j] = validYh;
                                    else
                                        validYh = yh[j];
                                }
                            }
                            else
                            {
                                // Every spine point is collinear, so any axis perpendicular to the
                                // spine will do. Z is rotated by the rotation that takes Y onto
                                // xh[0].
                                Vector3 yAxis = Vector3.YAxis;
                                Quaternion rotation = yAxis.GetRotationTo(xh[0]);
                                validYh = rotation * Vector3.ZAxis;

                                for (int j = 0; j < vertexCount; j++)
                                    yh[j] = validYh;
                            }

                            // Compute scaled X and Y components
                            for (int j = 0; j < spine.Count; j++)
                            {
                                Vector3 xAxis;
                                Vector3 yAxis;
                                Vector3 zAxis;

                                xAxis = xh[j];
                                yAxis = yh[j];
                                // z is completed as x × y, so the three axes form a frame for
                                // AxesRotation.
                                zAxis = xAxis * yAxis;

                                // Define rotation matrix based on axes
                                Matrix3 axesRotation = Matrix3.AxesRotation(zAxis, xAxis, yAxis);

                                foreach (Vector2 point in crossSection)
                                {
                                    // Get point into X-Z plane
                                    Vector3 vertex = new Vector3(point.X, 0, point.Y);

                                    // Scale - and ensure that we continue to cycle between scale values.
                                    if (scale != null)
                                    {
                                        // The modulo cycles the scale list. A single value applies
                                        // to every spine point, and a list shorter than the spine
                                        // repeats.
                                        Vector2 scaleValue = scale[j % scale.Count];
                                        vertex.X *= scaleValue.X;
                                        vertex.Z *= scaleValue.Y;

                                    }

                                    // Orient - and ensure we continue to cycle between orient values.
                                    // Orientation is in space, so scaling need not be accounted for a-priori.
                                    if (orientation != null)
                                    {
                                        // Orientation is applied after scaling and before the
                                        // spine frame, and it cycles the same way.
                                        vertex = orientation[j % orientation.Count] * vertex;

                                    }

                                    // Move into place to account for twisting.
                                    vertex = axesRotation * vertex;

                                    // Translate - effectively converting spine from an offset to a coordinate.
                                    vertex += spine[j];


                                    // Vertices are stored ring by ring: cross-section point i of
                                    // spine point j sits at index j * crossSection.Count + i.
                                    vertices.Add(vertex);
                                }
                            }
                        }
                        else
                        {
                            // An extrusion needs at least two spine points. A shorter spine fails
                            // the whole import.
                            throw new VrmlException("Spine count must be greater than or equal to 2");
                        }

                        List<int> frontFace = new List<int>();
                        List<int> backFace = new List<int>();

                        // End caps
                        if (beginCap)
                        {
                            // The cap faces are the first and last vertex rings. With 4 section
                            // points and 3 spine points, the back cap uses indices 8 to 11.
                            for (int j = 0; j < crossSection.Count; j++)
                            {
                                frontFace.Add(j);
                                backFace.Add((spine.Count - 1) * crossSection.Count + j);
                            }
                            // The front ring is reversed so that both caps face outward.
                            frontFace.Reverse(); // backface is counter-clockwise
                            faces.Add(frontFace); // backface inverted already
                            faces.Add(backFace);
                        }

                        // Faces
                        for (int i = 0; i < crossSection.Count; i++)
                        {
                            // One quad per section edge per spine segment, wrapping at the last
                            // section point. With 4 points, i = 3 and j = 0 give [3, 0, 4, 7].
                            for (int j = 0; j < spine.Count - 1; j++)
                            {
                                List<int> face = new List<int>();
                                face.Add(i + j * crossSection.Count);
                                face.Add((i + 1) % crossSection.Count + j * crossSection.Count);
                                face.Add((i + 1) % crossSection.Count + (j + 1) * crossSection.Count);
                                face.Add(i + (j + 1) * crossSection.Count);
                                faces.Add(face);
                            }
                        }
                    }
                    break;

                case "IndexedLineSet":
                    {
                        List<Vector3> array = geometryNode.GetElement("coord").FieldValue.NodeValue.GetElement("point").FieldValue.Vector3ListValue;
                        List<int> faceList = geometryNode.GetElement("coordIndex").FieldValue.IntListValue;

                        // Gridlines
                        if (mReadingGridLines)
                        {
                            // Grid lines are accepted only as exactly two points with coordIndex
                            // "0 1 -1". Other line sets inside a grid switch are ignored.
                            if (array.Count == 2 && faceList.Count == 3 && (faceList[0] == 0 && faceList[1] == 1))
                            {
                                Vector3 line0 = transform * array[0];
                                Vector3 line1 = transform * array[1];

                                // The line takes its name from the most recent Text met in grid
                                // mode. The label must come before its line in traversal order.
                                mModel.Grid.AddGridLine(mPreviousGridText, line0, line1);
                            }
                        }
                        break;
                    }
                    
                case "Text":
                    {
                        if (mReadingGridLines)
                        {
                            // Keeps the label for the next grid line. It is not cleared, so a
                            // later line without its own label reuses it.
                            mPreviousGridText = geometryNode.GetElement("string").FieldValue.StringValue;
                        }
                    }
                    break;

                // Primitive geometry is accepted but produces no entity.
                case "Box":
                case "Cone":     // Unlikely to see this
                case "Cylinder": // Unlikely to see this
                case "ElevationGrid":
                case "PointSet": // Unlikely to see this
                case "Sphere":
                    break;

                // An unknown geometry type stops the whole import.
                default:
                    throw new VrmlParseException("Unrecognised geometry type: " + geometryNode.NodeType);
            }

            // Primitive, line and text geometry leave these null and add no entity.
            if (vertices != null && faces != null)
            {
                Body body;
                // A geometry node met again reuses its Body. Each use still gets its own Entity
                // carrying its own transform.
                if (!mVrmlNodeBodyMap.TryGetValue(geometryNode, out body))
                {
                    body = CreateBody(vertices, faces, isSolid);

                    mVrmlNodeBodyMap[geometryNode] = body;
                }

                // Tag that part of the model with the most recent/nested description
                string description = string.Empty;
                // The entity holds the transform accumulated down the hierarchy, including the
                // root rotation and scale.
                Entity entity = new Entity(mModel, body, transform);
                entity.SetInitialColor(color);
                // The innermost description is the one attached.
                if (mDescriptionStack.Count > 0)
                {
                    description = mDescriptionStack.Peek();
                    entity.SetAttribute<string>("Description", description);
                }

                // Display defaults are set after colour and description are on the entity.
                entity.SetDisplayDefaults(); // Do this once done with everything.

                // Prevent the creation of FCPs in the model.
                if (!description.Contains("FCP"))
                    mModel.AddEntity(entity);
            }
        }

        /// <summary>
        /// Splits the face list into the individual faces, and returns the it.
        /// </summary>
        /// <param name="indices">The Face indices to split.</param>
        /// <returns>A List<List<int>> of faces.</returns>
        private List<List<int>> SplitFaceList(List<int> indices)
        {
            List<List<int>> faces = new List<List<int>>();
            List<int> indexList = new List<int>();
            foreach (int index in indices)
            {
                // -1 closes a face. [0,1,2,-1,2,3,0,-1] gives [[0,1,2],[2,3,0]]. Indices after the
                // last -1 are not returned, and "-1 -1" yields an empty face.
                if (index != -1)
                {
                    indexList.Add(index);
                }
                else
                {
                    faces.Add(indexList);
                    indexList = new List<int>();
                }
            }

            return faces;
        }

        /// <summary>
        /// Creates a new body from the tesselation of the solid.
        /// </summary>
        /// <param name="vertices">The vertices of the solid to create a body from.</param>
        /// <param name="faces">The faces of the solid to create a body from.</param>
        /// <param name="isSolid">A flag, which specifies whether the VRML file's solidity flag, is set.</param>
        /// <returns>The StruWalker body, created from the solid.</returns>
        private Body CreateBody(List<Vector3> vertices, List<List<int>> faces, bool isSolid)
        {
            if (isSolid)
            {
                // The body counts as closed only when every edge of the stitched solid has both a
                // forward and a reversed coedge.
                BrepSolid brepSolid = new FacetedSolid(vertices, faces).ConvertToBrepSolid(FacetedSolid.StitchAction.Default);
                
                // Check that solid is closed
                bool closedSolid = true;
                foreach (Edge edge in brepSolid.EdgeList)
                {
                    if (edge.ForwardCoedge == null || edge.ReversedCoedge == null)
                    {
                        closedSolid = false;
                        break;
                    }
                }

                Body body = new Body(mModel, brepSolid, closedSolid);
                return body;
            }
            else
            {
                BrepSolid brepSolid = new FacetedSolid(vertices, faces).ConvertToBrepSolid(FacetedSolid.StitchAction.Default);

                // A face set marked non-solid always gives an open body.
                Body body = new Body(mModel, brepSolid, false);
                return body;
            }
        }

        /// <summary>
        /// Converts the Vec4 into a Rotator.
        /// </summary>
        /// <param name="vec4">The Vec4 to convert from.</param>
        /// <returns>The Rotator from the Vec4.</returns>
        private Matrix3 ToRotation(Vector4 vec4)
        {
            // VRML rotations are stored as axis x, y, z followed by the angle in radians. The axis
            // is normalised before it is used.
            Vector3 axis = new Vector3(vec4.X, vec4.Y, vec4.Z);
            double angle = vec4.W;
            axis.Normalize();

            return Matrix3.AxisAngleRotation(axis, angle);
        }

        // Generate Holes in Bodies
        /// <summary>
        /// Drills the holes in the StruWalkerModel.
        /// </summary>
        /// <param name="model">The StruWalkerModel to drill.</param>
        private void DrillHolesInModel(StruWalkerModel model)
        {
            // EndModelUpdate sits in finally, so it runs even when drilling an assembly throws.
            model.BeginModelUpdate();
            try
            {
                foreach (Assembly assembly in model.Assemblies)
                {
                    DrillHolesInAssembly(assembly);
                }
            }
            finally
            {
                model.EndModelUpdate();
            }
        }

        /// <summary>
        /// Drills the holes in the passed in Assembly.
        /// </summary>
        /// <param name="assembly">The Assembly to drill.</param>
        public static void DrillHolesInAssembly(Assembly assembly)
        {
            List<Entity> holeEntities = new List<Entity>();
            List<Entity> boltEntities = new List<Entity>();
            List<Entity> partEntities = new List<Entity>();

            foreach (Entity entity in assembly.Entities)
            {
                bool isHole = false;
                bool isBolt = false;

                // Reads the flag set under IsHoleColumnName during cross-referencing. An entity
                // without the attribute counts as not a hole.
                if (entity.GetAttribute<bool>(IsHoleColumnName, out isHole))
                {
                    if (isHole)
                        holeEntities.Add(entity);
                }

                if (!isHole)
                {
                    if (entity.GetAttribute<bool>("Is Bolt", out isBolt))
                    {
                        if (isBolt)
                            boltEntities.Add(entity);
                    }
                }
                
                // Every entity that is neither a hole nor a bolt counts as a drillable part, welds
                // included.
                if (!isHole && !isBolt)
                    partEntities.Add(entity);
            }
            
            Dictionary<Entity, BrepSolid> drills = new Dictionary<Entity, BrepSolid>();
            Dictionary<Entity, List<Entity>> drilledHoles = new Dictionary<Entity, List<Entity>>();
            foreach (Entity holeEntity in partEntities)
            {
                if (holeEntity.Body.SourceSolid is CompressedBrepSolid)
                {
                    CompressedBrepSolid compressedBrepSolid = holeEntity.Body.SourceSolid as CompressedBrepSolid;
                    BrepSolid brepSolid = compressedBrepSolid.ExtractBrepSolid(3);
                    // Part solids are put into world coordinates. That is why the drilled entity
                    // is later created with an identity transform.
                    brepSolid.Transform(holeEntity.EntityTransform);

                    drills.Add(holeEntity, brepSolid);
                    drilledHoles.Add(holeEntity, new List<Entity>());
                }
                else if(holeEntity.Body.SourceSolid is BrepSolid)
                {
                    BrepSolid brepSolid = holeEntity.Body.SourceSolid as BrepSolid;
                    // The solid is cloned before it is transformed. Bodies can be shared by
                    // several entities through mVrmlNodeBodyMap, and the shared body must not
                    // move.
                    BrepSolid clonedSolid = brepSolid.Clone();

                    clonedSolid.Transform(holeEntity.EntityTransform);
                    drills.Add(holeEntity, clonedSolid);
                    drilledHoles.Add(holeEntity, new List<Entity>());
                }
            }

            Dictionary<Entity, Drill.Hole> holes = new Dictionary<Entity, Drill.Hole>();
            foreach (Entity holeEntity in holeEntities)
            {
                if (holeEntity.Body.SourceSolid is CompressedBrepSolid || holeEntity.Body.SourceSolid is BrepSolid)
                {
                    // A plain BrepSolid is wrapped in a CompressedBrepSolid so both kinds go
                    // through the same extraction.
                    CompressedBrepSolid compressedBrepSolid = holeEntity.Body.SourceSolid as CompressedBrepSolid ?? new CompressedBrepSolid((BrepSolid)holeEntity.Body.SourceSolid);
                    BrepSolid brepSolid = compressedBrepSolid.ExtractBrepSolid(3);
                    
                    // Only a hole body made of one planar face is used. Anything else stays
                    // undrilled.
                    if(brepSolid.FaceList.Count() == 1 && brepSolid.FaceList.First().Surface is Plane)
                    {
                        // The parent must be one of this assembly's drillable parts. A hole whose
                        // parent is null, or lies in another assembly, is skipped.
                        if (holeEntity.ParentEntity != null && drilledHoles.ContainsKey(holeEntity.ParentEntity))
                        {
                            // The hole is moved into world space so it shares a frame with the
                            // part solids copied below.
                            brepSolid.Transform(holeEntity.EntityTransform);
                            Plane holeNormal = brepSolid.FaceList.First().Surface as Plane;
                            int vertexCount = brepSolid.VertexList.Count();
                            Vector3 addedUpVertexVector = Vector3.Zero;
                            foreach (Vertex vertex in brepSolid.VertexList)
                                addedUpVertexVector += vertex.Position;

                            // The centre is the plain average of the face vertices, not an area
                            // centroid.
                            Vector3 centre = addedUpVertexVector / (double)vertexCount;

                            // Hole shape is decided purely by the vertex count of the single
                            // planar face: 12 gives round, 18 gives round or slotted, 4 gives
                            // slot. The radius here is the distance from the centroid to the first
                            // vertex.
                            if (vertexCount == 12)
                            {
                                double radius = (brepSolid.VertexList.First().Position - centre).Length();
                                Drill.Hole roundHole = new Drill.Hole(Drill.Hole.HoleShape.Round, centre, holeNormal.Normal, radius);
                                holes.Add(holeEntity, roundHole);
                                drilledHoles[holeEntity.ParentEntity].Add(holeEntity);
                            }
                            else if(vertexCount == 18)
                            {
                                // Get outer vector
                                double longestSqrd = 0;
                                Vector3 longestVect = Vector3.Zero;
                                foreach (Vertex vertex in brepSolid.VertexList)
                                {
                                    double temp = (centre - vertex.Position).LengthSquared();
                                    if (temp > longestSqrd)
                                    {
                                        longestSqrd = temp;
                                        longestVect = vertex.Position - centre;
                                    }
                                }
                                double radOuter = Math.Sqrt(longestSqrd);

                                // Get direction
                                longestVect = longestVect.GetNormalizedCopy();
                                // Gives the in-plane direction at right angles to the long axis.
                                // Here * of two vectors yields a vector, and the result is
                                // normalised.
                                Vector3 longestPerp = (longestVect * holeNormal.Normal).GetNormalizedCopy(); // essentially turn the vector upside down

                                // Get projections
                                double lengthInner = 0;
                                foreach (Vertex vertex in brepSolid.VertexList)
                                {
                                    // The inner half-width is the largest projection of any vertex
                                    // onto the in-plane direction perpendicular to the long axis.
                                    // For an outer radius of 30 and an inner half-width of 10, the
                                    // hole radius is 10 and the slot vector is 2 × 20 = 40 long
                                    // along the long axis.
                                    lengthInner = Math.Max(lengthInner, longestPerp % (vertex.Position - centre));
                                }
                                double lengthOuter = radOuter - lengthInner;
                                Drill.Hole roundHole = new Drill.Hole(Drill.Hole.HoleShape.Round, centre, holeNormal.Normal, lengthInner);
                                // A difference of 0.001 or less leaves the 18-vertex hole as a
                                // plain round hole with no slot vector.
                                if (lengthOuter > 0.001)
                                    roundHole.SlotVector = 2 * lengthOuter * longestVect;

                                holes.Add(holeEntity, roundHole);
                                drilledHoles[holeEntity.ParentEntity].Add(holeEntity);
                            }
                            else if (vertexCount == 4)
                            {
                                // Slot holes - calculated via center line
                                Vector3 centerLine = 0.5 * (brepSolid.VertexList.ElementAt(0).Position + brepSolid.VertexList.ElementAt(1).Position);
                                // The midpoint of the first two vertices gives the direction from
                                // the centre to that edge. The slot axes are taken from it.
                                Vector3 radialDirection = (centerLine - centre).GetNormalizedCopy();
                                Vector3 perpDirection = (holeNormal.Normal * radialDirection).GetNormalizedCopy();

                                // Get distances - slot holes have different shortest and longest sections  
                                Vector3 diff = brepSolid.VertexList.First().Position - centre;
                                // Half-extents along the two in-plane axes, measured from the
                                // first vertex. For a 20 × 60 rectangle the corner gives 10 and
                                // 30, so the radius is 10 and the slot vector is 60 long along the
                                // longer axis.
                                double lengthRad = Math.Abs(diff % radialDirection);
                                double lengthPerp = Math.Abs(diff % perpDirection);

                                // These distances are now used to allocate out Hole and Slot Vector
                                double radMin = Math.Min(lengthRad, lengthPerp);
                                double slotVal = 2 * Math.Max(lengthRad, lengthPerp);

                                // Points the slot vector along whichever axis is longer.
                                if (lengthPerp > lengthRad)
                                {
                                    radialDirection = perpDirection;
                                }

                                Drill.Hole slotHole = new Drill.Hole(Drill.Hole.HoleShape.Slot, centre, holeNormal.Normal, radMin);
                                slotHole.SlotVector = slotVal * radialDirection;

                                holes.Add(holeEntity, slotHole);
                                drilledHoles[holeEntity.ParentEntity].Add(holeEntity);
                            }
                            else
                            {
                                // Any other vertex count adds no hole. The entity is not drilled
                                // and keeps its face.
                                Debug.Assert(false, "Unexpected number of vertices on hole");
                            }
                        }
                    }
                }
            }

            foreach (Entity partEntity in drills.Keys)
            {
                StruWalkerModel oldModel = partEntity.ParentModel;

                BrepSolid brepSolid = drills[partEntity];
                List<Entity> holeList = drilledHoles[partEntity];

                if (holeList.Count > 0)
                {
                    // Groups the holes of one part by the axis they lie on. A hole joins an
                    // existing line when its normal is parallel or antiparallel to the line and
                    // its centre lies on the line within tolerance.
                    Dictionary<Line, List<Entity>> dict = new Dictionary<Line, List<Entity>>();

                    foreach (Entity holeEntity in holeList)
                    {
                        Drill.Hole hole = holes[holeEntity];

                        Line line = null;
                        foreach (Line pLine in dict.Keys)
                        {
                            // The absolute value of the dot product treats opposite normals as the
                            // same axis. The two faces of a through hole usually face opposite
                            // ways.
                            if (Math.Abs(pLine.Direction % hole.Normal) > 1 - Intersect.AngularTolerance)
                            {
                                if (Distance.PointToCurve(hole.Centre, pLine) < Intersect.DistanceTolerance)
                                {
                                    line = pLine;
                                    break;
                                }
                            }
                        }

                        if (line == null)
                        {
                            // No existing axis fits, so a new line starts at this hole's centre
                            // along its normal.
                            line = new Line(hole.Centre, hole.Normal);
                            dict.Add(line, new List<Entity>());
                        }

                        dict[line].Add(holeEntity);
                    }

                    foreach (Line line in dict.Keys)
                    {
                        List<Entity> lineHoleEntities = dict[line];

                        List<KeyValuePair<Entity, double>> sortedValues = new List<KeyValuePair<Entity, double>>();
                        foreach (Entity holeEntity in lineHoleEntities)
                        {
                            Drill.Hole hole = holes[holeEntity];
                            // Sorts holes by their parameter along the shared line with an
                            // insertion sort. A hole whose parameter equals an existing one goes
                            // after it, so equal values keep arrival order.
                            double p = ((Curve)line).NearParameter(hole.Centre);

                            // Insert into sortedList
                            int j = 0;
                            for (j = 0; j < sortedValues.Count; j++)
                            {
                                if (sortedValues[j].Value > p)
                                {
                                    break;
                                }
                            }
                            sortedValues.Insert(j, new KeyValuePair<Entity, double>(holeEntity, p));
                        }

                        int i = 0;
                        while (i + 1 < sortedValues.Count)
                        {
                            Entity entity1 = sortedValues[i].Key;
                            Entity entity2 = sortedValues[i + 1].Key;
                            Drill.Hole hole1 = holes[entity1];
                            Drill.Hole hole2 = holes[entity2];

                            // The two hole face entities are removed from the model and the
                            // assembly only when the drill succeeds. On failure they stay as
                            // visible faces.
                            if (Drill.DrillHole(brepSolid, hole1, hole2, false))
                            {
                                oldModel.RemoveEntity(entity1);
                                oldModel.RemoveEntity(entity2);
                                assembly.RemoveEntity(entity1);
                                assembly.RemoveEntity(entity2);
                            }

                            i = i + 2;
                        }
                    }

                    // The drilled solid is already in world space, so the replacement entity gets
                    // Matrix4.Identity and the body is flagged closed.
                    Body body = new Body(oldModel, brepSolid, true);
                    Entity drilledEntity = new Entity(oldModel, body, Matrix4.Identity);
                    // Copy primitive data from the original entity and body to the new ones.
                    drilledEntity.DisplayColor = partEntity.DisplayColor;
                    drilledEntity.DisplayFlags = partEntity.DisplayFlags;
                    // Body and entity attributes are copied by key name onto the new objects. The
                    // new entity is therefore found by the same attribute lookups as the one it
                    // replaces.
                    foreach (KeyValuePair<AttributeDefinition, object> entry in partEntity.Body.Attributes)
                    {
                        body.SetAttribute<object>(entry.Key.Key, entry.Value);
                    }
                    foreach (KeyValuePair<AttributeDefinition, object> entry in partEntity.Attributes)
                    {
                        drilledEntity.SetAttribute<object>(entry.Key.Key, entry.Value);
                    }

                    // Remove the middle man
                    oldModel.RemoveEntity(partEntity);
                    // The original part is swapped out in both the model and the assembly, so
                    // neither still lists the undrilled solid.
                    assembly.RemoveEntity(partEntity);
                    oldModel.AddEntity(drilledEntity);
                    assembly.AddEntity(drilledEntity);

                    // Every hole in the list is pointed at the replacement, including holes
                    // already removed after drilling.
                    holeList.ForEach(ent => ent.ParentEntity = drilledEntity);
                }
            }
        }

        /// <summary>
        /// Processes the Bolt, adding relevant attributes to the entity.
        /// </summary>
        /// <param name="description">The description containing the attribute data about the Bolt.</param>
        /// <param name="entity">The entity to attach Attributes to.</param>
        /// <param name="assemblyIdDefinition">The Attribute Definition of the Assembly Id.</param>
        /// <param name="assemblyId">The Assembly Id to attach to the entity.</param>
        /// <param name="locatedJointSystemDefinition">The Attribute Definition of the Located Joint System Id.</param>
        /// <param name="locatedJointSystemId">The Id of the Located Joint System to attach to the entity.</param>
        /// <param name="boltIdDefinition">The Attribute Definition of the Bolt Id.</param>
        /// <param name="fastenerMechanismId">The Id of the Fastener Mechanism to attach to the entity.</param>
        private void ProcessBolt(string description, Entity entity, AttributeDefinition assemblyIdDefinition, int assemblyId, AttributeDefinition locatedJointSystemDefinition, int locatedJointSystemId, AttributeDefinition boltIdDefinition, int fastenerMechanismId)
        {
            // Store Type
            entity.Attributes[BodyTypeDefinition] = Body.BodyType.Bolt;

            // Ensure Assembly Id is stored 
            entity.Attributes[assemblyIdDefinition] = assemblyId.ToString();
            entity.Attributes[locatedJointSystemDefinition] = locatedJointSystemId;
            entity.Attributes[boltIdDefinition] = fastenerMechanismId;

            // Store User Defined Values in RAZOR
            if (!string.IsNullOrEmpty(description))
            {
                // The tokens after "D=" are read by position: diameter, length, ownership, grade.
                // "D=0.75 L=2.5 Shop X" gives 0.75·mScale, 2.5·mScale, Shop and "X".
                List<string> descriptors = description.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                // A description with no "D=" token makes First throw.
                int diameterIndex = descriptors.IndexOf(descriptors.Where(value => value.StartsWith("D=")).First());

                #region Bolt Diameter
                AttributeDefinition boltDefinition = mModel.AttributeDefinitions.FirstOrDefault(x => x.Key == BoltDiameterColumnName);
                if (boltDefinition == null)
                {
                    boltDefinition = mModel.AddAttributeDefinition(BoltDiameterColumnName, typeof(Length));
                }
                // The two-character prefix is stripped. The number is parsed with the current
                // culture and scaled by mScale like the geometry.
                entity.Attributes[boltDefinition] = (Length)(Convert.ToDouble(descriptors[diameterIndex].Remove(0, 2)) * mScale);
                #endregion

                #region Bolt Length
                boltDefinition = mModel.AttributeDefinitions.FirstOrDefault(x => x.Key == LengthColumnName);
                if (boltDefinition == null)
                {
                    boltDefinition = mModel.AddAttributeDefinition(LengthColumnName, typeof(Length));
                }
                // Any two-character prefix is stripped from the following token, not only "L=".
                entity.Attributes[boltDefinition] = (Length)(Convert.ToDouble(descriptors[diameterIndex + 1].Remove(0, 2)) * mScale);
                #endregion

                #region Ownership
                boltDefinition = mModel.AttributeDefinitions.FirstOrDefault(x => x.Key == OwnerShipColumnName);
                if (boltDefinition == null)
                {
                    boltDefinition = mModel.AddAttributeDefinition(OwnerShipColumnName, typeof(Fitting.OwnershipType));
                }
                // Any text other than "shop", in any case, counts as Field.
                entity.Attributes[boltDefinition] = descriptors[diameterIndex + 2].ToLower() == "shop" ? Fitting.OwnershipType.Shop : Fitting.OwnershipType.Field; // or "FIELD", inc. HTML parser
                #endregion

                #region Bolt Grade
                boltDefinition = mModel.AttributeDefinitions.FirstOrDefault(x => x.Key == BoltGradeColumnName);
                if (boltDefinition == null)
                {
                    boltDefinition = mModel.AddAttributeDefinition(BoltGradeColumnName, typeof(string));
                }
                entity.Attributes[boltDefinition] = descriptors[diameterIndex + 3];
                #endregion
            }
        }

        /// <summary>
        /// Processes the Weld, adding relevant attributes to the entity.
        /// </summary>
        /// <param name="description">The description containing the attribute data about the Weldt.</param>
        /// <param name="entity">The entity to attach Attributes to.</param>
        /// <param name="assemblyIdDefinition">The Attribute Definition of the Assembly Id.</param>
        /// <param name="assemblyId">The Assembly Id to attack to the entity.</param>
        /// <param name="locatedJointSystemDefinition">The Attribute Definition of the Located Joint System Id.</param>
        /// <param name="locatedJointSystemId">The Id of the Located Joint System to attack to the entity.</param>
        /// <param name="weldIdDefinition">The Attribute Definition of the Weld Id.</param>
        /// <param name="weldMechanismId">The Id of the Weld Mecahnism to attack to the entity.</param>
        private void ProcessWeld(string description, Entity entity, AttributeDefinition assemblyIdDefinition, int assemblyId, AttributeDefinition locatedJointSystemDefinition, int locatedJointSystemId, AttributeDefinition weldIdDefinition, int weldMechanismId)
        {
            // Store Type
            entity.Attributes[BodyTypeDefinition] = Body.BodyType.Weld;

            // Ensure Assembly Id is stored 
            entity.Attributes[assemblyIdDefinition] = assemblyId.ToString();
            entity.Attributes[locatedJointSystemDefinition] = locatedJointSystemId;
            entity.Attributes[weldIdDefinition] = weldMechanismId;

            // Keyword-based parsing for strings from RAZOR
            if (!string.IsNullOrEmpty(description))
            {
                List<string> descriptors = description.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                // The first token starting with "long" anchors the parse. Length tokens come
                // before it and ownership after it.
                int lengthIndex = descriptors.IndexOf(descriptors.Where(value => value.StartsWith("long")).First());

                #region Weld Width
                AttributeDefinition weldDefinition = mModel.AttributeDefinitions.FirstOrDefault(x => x.Key == WeldWidthColumnName);
                if (weldDefinition == null)
                {
                    weldDefinition = mModel.AddAttributeDefinition(WeldWidthColumnName, typeof(Length));
                }
                Length tempLength = default(Length);
                // Token 1 is read as a width in inches, so "5/16" becomes 5/16". An unparsable
                // width leaves the attribute unset.
                if (Length.TryParse(descriptors[1] + "\"", UnitsOfMeasurement.Imperial, out tempLength))
                {
                    entity.Attributes[weldDefinition] = tempLength;
                }
                #endregion

                #region Ownership
                weldDefinition = mModel.AttributeDefinitions.FirstOrDefault(x => x.Key == OwnerShipColumnName);
                if (weldDefinition == null)
                {
                    weldDefinition = mModel.AddAttributeDefinition(OwnerShipColumnName, typeof(Fitting.OwnershipType));
                }
                // Ownership is the token after "long". Anything other than "shop" counts as Field.
                entity.Attributes[weldDefinition] = descriptors[lengthIndex+1].ToLower() == "shop"? Fitting.OwnershipType.Shop : Fitting.OwnershipType.Field; // or "FIELD", inc. HTML parser
                #endregion

                #region Weld Length, Style
                weldDefinition = mModel.AttributeDefinitions.FirstOrDefault(x => x.Key == LengthColumnName);
                if (weldDefinition == null)
                {
                    weldDefinition = mModel.AddAttributeDefinition(LengthColumnName, typeof(Length));
                }

                double length = 0;
                double feetok = 0;
                
                // The token just before "long" is a fraction of an inch, a feet-inches pair, or
                // plain inches. "3/8" gives 9.525 mm, and "1-6" gives 304.8 + 152.4 = 457.2 mm.
                string inches = descriptors[lengthIndex - 1] as string;
                if (inches.Contains('/'))
                {
                    string[] vals = inches.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                    double numerator = Convert.ToDouble(vals[0]);
                    double denominator = Convert.ToDouble(vals[1]);
                    length = 25.4 * (numerator / denominator);
                }
                else
                {
                    if (inches.Contains('-'))
                    {
                        string[] vals = inches.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        double feetok2 = 0;
                        if (double.TryParse(vals[0], out feetok2))
                        {
                            length += 304.8 * Convert.ToDouble(feetok2);
                        }
                        if (double.TryParse(vals[1], out feetok))
                        {
                            length += 25.4 * Convert.ToDouble(feetok);
                        }
                    }
                    else
                    {
                        length = 25.4 * Convert.ToDouble(inches);
                    }
                }

                feetok = 0;
                // When the token two before "long" is a number, it is added as inches and the type
                // ends three tokens before "long". "2 1/2 long" gives 50.8 + 12.7 = 63.5 mm.
                string feet = descriptors[lengthIndex - 2] as string;
                if (double.TryParse(feet, out feetok))
                {
                    length += 25.4 * Convert.ToDouble(feet);
                    lengthIndex -= 3;
                }
                else
                {
                    // A feet-inches pair here also ends the type three tokens before "long".
                    // Otherwise the type ends two tokens before it.
                    if (feet.Contains('-'))
                    {
                        string[] vals = feet.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        if (vals.Length > 0)
                        {
                            double feet2 = 0;
                            if (double.TryParse(vals[0], out feet2))
                            {
                                length += 304.8 * Convert.ToDouble(feet2);
                            }
                            if (double.TryParse(vals[1], out feetok))
                            {
                                length += 25.4 * Convert.ToDouble(feetok);
                            }
                        }
                        lengthIndex -= 3;
                    }
                    else
                    {
                        lengthIndex -= 2;
                    }
                }

                // The millimetre total is cast to Length.
                entity.Attributes[weldDefinition] = (Length)length;


                weldDefinition = mModel.AttributeDefinitions.FirstOrDefault(x => x.Key == WeldTypeColumnName);
                if (weldDefinition == null)
                {
                    weldDefinition = mModel.AddAttributeDefinition(WeldTypeColumnName, typeof(string));
                }

                string type = string.Empty;
                // The type joins tokens 2 up to lengthIndex with spaces. Tokens 0 and 1 are never
                // included. "X 5/16 FILLET 6 long SHOP" gives the length 152.4 mm and the type
                // "FILLET".
                for (int i = lengthIndex; i > 1; i--)
                {
                    if (string.IsNullOrEmpty(type))
                    {
                        type = descriptors[i];
                    }
                    else
                    {
                        type = descriptors[i] + ' ' + type;
                    }
                }
                entity.Attributes[weldDefinition] = type;
            }
            #endregion

        }

        #endregion
        }
}
