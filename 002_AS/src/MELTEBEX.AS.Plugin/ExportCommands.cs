/*
 * Registers three Advance Steel commands that move part data between the open drawing and a .bswx
 * file through the external BIMREVIEW.AS.exe converter. Both exports wrap each part in a
 * FilerColorObject and group the parts into ASAssembly records. They then write one SAT solid per
 * part into a new temp folder, build an XML model of Entity and Assembly elements, and pass its
 * path and the chosen .bswx path to the converter. Import runs the converter the other way and
 * copies mapped XML attributes onto parts and main aliases. The instance fields hold the dialog
 * options, the assembly list and the set of parts already written; WriteToFile clears the last two
 * after each save.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.DocumentManagement;
using Autodesk.AdvanceSteel.DotNetRoots.Units;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Modeler;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Runtime;
using Autodesk.AdvanceSteel.Services;
using TALLENEX.Shared.StruCad;
using MELTEBEX.AS.Plugin.Models;

namespace MELTEBEX.AS.Plugin
{

    public class ExportCommands
    {

        /// <summary>
        /// ASId of every part that ProcessEntity has already handled. A part that appears twice in
        /// the export list therefore gets only one Entity element. The ID is recorded even when
        /// building the Entity throws, so a failing part is not retried. The set is cleared by
        /// WriteToFile and at the start of ExportSelectedCommand.
        /// </summary>
        private readonly HashSet<long> mProcessedObjectIds = new HashSet<long>();

        /// <summary>
        /// Taken from the export dialog. In the selected-objects export, false means parts
        /// connected to each picked part and belonging to the same assembly are added through
        /// GetAssemblyObjects; true exports only the picked parts.
        /// </summary>
        private bool SelectedObjectsOnly;

        /// <summary>
        /// Taken from the export dialog; when true, any part that is a hole object is left out on
        /// every collection path, including parts pulled in as connected objects.
        /// </summary>
        private bool ExcludeBolts;

        /// <summary>
        /// One record per main part found by GetFilerColorObject, plus the records
        /// ValidateAllAssemblies creates for parts whose assembly has no registered main part. Each
        /// record owns an unattached Assembly XmlElement, which is appended to the model only if it
        /// ends up with at least one entity ID.
        /// </summary>
        private List<ASAssembly> assemblies = new List<ASAssembly>();

        /// <summary>
        /// Exports every part in the drawing. Order of work: numbering check, BOM run, export
        /// dialog and target file, collection of all parts, assembly grouping, SAT and Entity
        /// output, Assembly output, XML save, and then the converter run. Only the converter's
        /// output file decides which result message is shown.
        /// </summary>
        [CommandMethod("BIMREVIEW", "EXPORTBIMREVIEWALL", "EXPORTBIMREVIEWALL", CommandFlags.Modal)]
        public void ExportAllCommand()
        {
            try
            {
                bool errorCheck = false;
                // The document is locked before the transaction so that objects can be opened and
                // changed during the export; the finally block releases the lock on every path,
                // including exceptions.
                DocumentManager.LockCurrentDocument();
                using (Transaction transaction = TransactionManager.StartTransaction())
                {
                    // A result of 0 means the numbering is out of date. If the user cancels here,
                    // nothing is exported, but the transaction is still committed further down.
                    if (0 == KernelServices.IsNumberingUpToDate())
                    {
                        if (MessageBox.Show("Numbering is not up to date. Do you want to continue?", "Warning", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                        {
                            errorCheck = false;
                        }
                        else
                        {
                            errorCheck = true;
                        }
                    }

                    if (!errorCheck)
                    {

                        // Reset before the BOM step so that state left by an earlier command does
                        // not carry into this export.
                        ExportUtility.IsBOMReportAvailable = false;
                        // The BOM process runs with one template from the main database. An empty
                        // ObjectId array is passed here, while the selected-objects command passes
                        // the picked IDs.
                        BOMTemplateInfo[] templatesToUse = { new() { key = 103, location = eDatabaseLocation.kMainDb } };
                        BOMRunResults bomRunResults = KernelServices.RunBOMProcess(DocumentManager.GetCurrentDocument().CurrentDatabase, Array.Empty<ObjectId>(), templatesToUse);

                        // The extract file is only looked for when the BOM run counted at least
                        // one piece; otherwise no BOM data is loaded and the export continues
                        // without it.
                        if (bomRunResults.TotalQuantityOfAllPieces > 0)
                        {
                            string dwgFilePath = Path.GetFullPath(Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Name);
                            // Strips the extension to get a folder named after the drawing, e.g.
                            // "D:\Jobs\Tower.dwg" becomes "D:\Jobs\Tower", so the extract is read
                            // from "D:\Jobs\Tower\Extracts\DetailDwgExtract.xml".
                            dwgFilePath = dwgFilePath.Replace(Path.GetExtension(Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Name), "");

                            // If the extract file does not exist, no BOM is loaded and the export
                            // goes on with part data only.
                            if (File.Exists(Path.Combine(dwgFilePath, "Extracts", "DetailDwgExtract.xml")))
                            {
                                ExportUtility.LoadBOM(File.ReadAllText(Path.Combine(dwgFilePath, "Extracts", "DetailDwgExtract.xml")));
                            }
                        }

                        // Create model
                        XmlDocument newDoc = new();
                        // Skeleton of the model XML: a StruWalkerDocument root holding a single
                        // StruWalkerModel whose Name is the drawing file name without its
                        // extension, e.g. "Tower" for "Tower.dwg".
                        XmlNode document = newDoc.AppendChild(newDoc.CreateElement("StruWalkerDocument"));
                        XmlNode elementModel = document.AppendChild(newDoc.CreateElement("StruWalkerModel"));
                        elementModel.Attributes.Append(newDoc.CreateAttribute("Name")).Value = Path.GetFileNameWithoutExtension(Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Name);
                        string exportFilePath = string.Empty;
                        // If the dialog or the following save dialog is cancelled, exportFilePath
                        // stays empty and the whole export is skipped. A confirmed save also
                        // stamps the DocumentFileVersion attribute onto the root.
                        using (ExportSelection exportSelection = new ExportSelection(true))
                        {
                            if (exportSelection.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                SelectedObjectsOnly = exportSelection.SelectedObjectsOnly;
                                ExcludeBolts = exportSelection.ExcludeBolts;
                                // Stored in a static property, so the choice stays in effect for
                                // later commands until a dialog sets it again.
                                SetEnitityAssemblyProperties.UseAssemblyNameForMainPart = exportSelection.UseAssemblyName;
                                exportFilePath = SaveBIMReviewFileReturnName(document);
                            }
                        }
                        if (exportFilePath != string.Empty)
                        {
                            // Each run gets its own GUID-named temp folder for the SAT files and
                            // the model XML. The delete branch only matters if a folder with that
                            // name already exists. The model file takes the export file's name
                            // with an .xml extension, e.g. "Tower.bswx" gives "Tower.xml".
                            string modelFolderPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                            string modelFilePath = Path.Combine(modelFolderPath, Path.GetFileName(Path.ChangeExtension(exportFilePath, ".xml")));
                            if (Directory.Exists(modelFolderPath))
                            {
                                Directory.Delete(modelFolderPath, true);
                            }
                            Directory.CreateDirectory(modelFolderPath);
                            List<FilerColorObject> filerItems = new List<FilerColorObject>();
                            // Accepting the kPart base class makes the iterator below return parts
                            // only; the filter is disposed once iteration ends.
                            using (ClassTypeFilter classTypeFilter = new ClassTypeFilter())
                            {
                                classTypeFilter.AppendAcceptedBaseClass(FilerObject.eObjectType.kPart);

                                string measurementType;
                                long measurementPrecision;

                                // The distance unit symbol and precision divisor are read once and
                                // passed to every attribute extraction. The units are also stored
                                // in a static property, and the flat-bar tables and plate flag are
                                // reset for this run.
                                using (var database = DocumentManager.GetCurrentDocument().CurrentDatabase)
                                {
                                    Unit unitOfDistance = (SetEnitityAssemblyProperties.DocUnits = database.Units).UnitOfDistance;
                                    measurementType = unitOfDistance.Symbol;
                                    measurementPrecision = unitOfDistance.PrecisionDivisor;
                                    ExportUtility.FindFlatBarTables();
                                    ExportUtility.bDocContainsPlates = false;
                                }

                                using (var database = DocumentManager.GetCurrentDocument().CurrentCADDatabase)
                                {
                                    using (DatabaseIterator databaseIterator = new DatabaseIterator(database, classTypeFilter))
                                    {
                                        // Next returns null after the last accepted object, which
                                        // ends the loop.
                                        FilerObject obj = databaseIterator.Next;

                                        bool includeObject = true;
                                        while (obj != null)
                                        {

                                            // includeObject is decided again for each object, so
                                            // an excluded hole object does not affect the objects
                                            // that follow.
                                            if (ExcludeBolts && obj.IsKindOf(FilerObject.eObjectType.kHoleObject))
                                            {
                                                includeObject = false;
                                            }
                                            else
                                            {
                                                includeObject = true;
                                            }

                                            if (includeObject)
                                            {
                                                // Besides wrapping the part, GetFilerColorObject
                                                // registers an ASAssembly for every main part, so
                                                // all assemblies exist before grouping starts.
                                                filerItems.Add(GetFilerColorObject(obj, elementModel, measurementType, measurementPrecision));
                                            }
                                            obj = databaseIterator.Next;
                                        }
                                    }
                                }
                            }

                            // Grouping needs the full part list. PopulateAssemblyEntityIDs adds
                            // connected members to each main-part assembly. ValidateAllAssemblies
                            // then creates assemblies for parts whose assembly name has no main
                            // part and rewrites their Assembly and Mark. Both must finish before
                            // ProcessEntity, whose assembly lookup depends on EntityIDs and those
                            // names.
                            PopulateAssemblyEntityIDs(filerItems);
                            ValidateAllAssemblies(filerItems, elementModel);

                            foreach (FilerColorObject filerColorObject in filerItems)
                            {
                                // The SAT file goes into the temp folder, where the converter
                                // runs; the Entity element is then added to the model.
                                ProcessSolid(filerColorObject, modelFolderPath);
                                ProcessEntity(elementModel, filerColorObject);
                            }

                            // Assembly elements are appended after all Entity elements, and only
                            // when they have members. EntityIDs is a comma-joined list, e.g. IDs
                            // "A1", "A2" and "A3" give "A1,A2,A3".
                            foreach (var assembly in assemblies)
                            {
                                if (assembly.EntityIDs.Count > 0)
                                {
                                    assembly.Assembly.Attributes.Append(assembly.Assembly.OwnerDocument.CreateAttribute("EntityIDs")).Value = string.Join(",", assembly.EntityIDs.ToArray());
                                    elementModel.AppendChild(assembly.Assembly);
                                }
                            }

                            // elementModel is already the root's only child, so appending it again
                            // leaves it in place as the last child.
                            document.AppendChild(elementModel);

                            // Saving also clears the processed-ID set and the assembly list, so
                            // the next command starts with empty shared state.
                            WriteToFile(document.OwnerDocument, modelFilePath);

                            // The converter is looked up under the host's startup folder. It
                            // receives the model XML path, the target .bswx path and "true", and
                            // runs in the temp folder that holds the SAT files.
                            Process process = new Process()
                            {
                                StartInfo = new ProcessStartInfo()
                                {
                                    CreateNoWindow = false,
                                    UseShellExecute = false,
                                    FileName = Path.Combine(System.Windows.Forms.Application.StartupPath, "ADVS", "Addons", "BimReview", "BIMREVIEW.AS.exe"),
                                    Arguments = string.Format("\"{0}\" \"{1}\" true", modelFilePath, exportFilePath),
                                    WorkingDirectory = modelFolderPath
                                }
                            };
                            process.Start();
                            // The command blocks until the converter exits; its exit code is not
                            // read.
                            process.WaitForExit();

                            // Success is judged only by whether the target file exists once the
                            // converter has exited.
                            if (File.Exists(exportFilePath))
                            {
                                MessageBox.Show("The export is complete.", "BIMREVIEW Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show("The export failed.", "BIMREVIEW Export", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                    // Reached on every path that does not throw, including a cancelled numbering
                    // prompt or a cancelled dialog.
                    transaction.Commit();
                }

            }
            catch (Exception ex)
            {
                // Any exception from any step ends the command here with its message; the lock is
                // still released in finally.
                MessageBox.Show("The export failed: " + ex.Message, "BIMREVIEW Export", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                DocumentManager.UnlockCurrentDocument();
            }
        }

        /// <summary>
        /// Exports parts the user picks. Unlike the all-parts command, it clears the shared state
        /// first, asks for the target file before the selection, checks numbering after the
        /// selection, and restricts the BOM run to the picked objects. Connected parts of the same
        /// assemblies can optionally be added.
        /// </summary>
        [CommandMethod("BIMREVIEW", "EXPORTBIMREVIEWSELECTED", "EXPORTBIMREVIEWSELECTED", CommandFlags.Modal)]
        public void ExportSelectedCommand()
        {
            try
            {
                bool errorCheck = false;
                // Both collections are cleared here because a previous export may have ended
                // before WriteToFile ran.
                assemblies.Clear();
                mProcessedObjectIds.Clear();
                DocumentManager.LockCurrentDocument();
                using (Transaction transaction = TransactionManager.StartTransaction())
                {
                    XmlDocument newDoc = new();
                    XmlNode document = newDoc.AppendChild(newDoc.CreateElement("StruWalkerDocument"));
                    XmlNode elementModel = document.AppendChild(newDoc.CreateElement("StruWalkerModel"));
                    elementModel.Attributes.Append(newDoc.CreateAttribute("Name")).Value = Path.GetFileNameWithoutExtension(Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Name);
                    string exportFilePath = string.Empty;
                    using (ExportSelection exportSelection = new ExportSelection())
                    {
                        if (exportSelection.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            SelectedObjectsOnly = exportSelection.SelectedObjectsOnly;
                            ExcludeBolts = exportSelection.ExcludeBolts;
                            SetEnitityAssemblyProperties.UseAssemblyNameForMainPart = exportSelection.UseAssemblyName;
                            exportFilePath = SaveBIMReviewFileReturnName(document);
                        }
                    }

                    if (exportFilePath != string.Empty)
                    {
                        // Pressing Cancel here ends the command even though a target file was
                        // already chosen; no selection is made and nothing is written.
                        if (MessageBox.Show("Click the objects that you wish to include in the export. When all required objects are selected press Enter to export." + Environment.NewLine +
                            "You will receive a confirmation message when the export is complete.", "BIMREVIEW Export", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.OK)
                        {
                            string modelFolderPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                            string modelFilePath = Path.Combine(modelFolderPath, Path.GetFileName(Path.ChangeExtension(exportFilePath, ".xml")));

                            if (Directory.Exists(modelFolderPath))
                            {
                                Directory.Delete(modelFolderPath, true);
                            }
                            Directory.CreateDirectory(modelFolderPath);
                            List<FilerColorObject> filerColorObjects = new List<FilerColorObject>();

                            // The IDs are materialised into a list because they are enumerated
                            // here and later converted to an array for the BOM run.
                            var selectedObjects = UserInteraction.SelectObjects().ToList();

                            List<ObjectId> allConnectedObjects = new List<ObjectId>();
                            bool includeObject = true;

                            string measurementType;
                            long measurementPrecision;

                            using (var database = DocumentManager.GetCurrentDocument().CurrentDatabase)
                            {
                                Unit unitOfDistance = (SetEnitityAssemblyProperties.DocUnits = database.Units).UnitOfDistance;
                                measurementType = unitOfDistance.Symbol;
                                measurementPrecision = unitOfDistance.PrecisionDivisor;
                                ExportUtility.FindFlatBarTables();
                                ExportUtility.bDocContainsPlates = false;
                            }

                            foreach (ObjectId filerObjectId in selectedObjects)
                            {

                                // Each picked object is opened for write; anything that fails to
                                // open or is not a part is ignored.
                                var obj = DatabaseManager.Open(filerObjectId, FilerObject.eOpenMode.kForWrite);

                                if (obj != null && obj.IsKindOf(FilerObject.eObjectType.kPart))
                                {

                                    if (ExcludeBolts && obj.IsKindOf(FilerObject.eObjectType.kHoleObject))
                                    {
                                        includeObject = false;
                                    }
                                    else
                                    {
                                        includeObject = true;
                                    }

                                    if (includeObject)
                                    {
                                        // Both branches wrap the part and register main-part
                                        // assemblies; the first also passes a list that collects
                                        // the part's connected object IDs.
                                        if (!SelectedObjectsOnly)
                                        {
                                            filerColorObjects.Add(GetFilerColorObject(obj, elementModel, measurementType, measurementPrecision, allConnectedObjects));
                                        }
                                        else
                                        {
                                            filerColorObjects.Add(GetFilerColorObject(obj, elementModel, measurementType, measurementPrecision));
                                        }
                                    }
                                }
                            }

                            // If the user cancels here, the collected parts are discarded and
                            // nothing is written.
                            if (0 == KernelServices.IsNumberingUpToDate())
                            {
                                if (MessageBox.Show("Numbering is not up to date. Do you want to continue?", "Warning", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                                {
                                    errorCheck = false;
                                }
                                else
                                {
                                    errorCheck = true;
                                }
                            }

                            if (!errorCheck)
                            {
                                ExportUtility.IsBOMReportAvailable = false;
                                BOMTemplateInfo[] templatesToUse = { new() { key = 103, location = eDatabaseLocation.kMainDb } };
                                // The BOM run is limited to the picked object IDs, including any
                                // that were skipped above as non-parts.
                                BOMRunResults bomRunResults = KernelServices.RunBOMProcess(DocumentManager.GetCurrentDocument().CurrentDatabase, selectedObjects.ToArray(), templatesToUse);

                                if (bomRunResults.TotalQuantityOfAllPieces > 0)
                                {
                                    string dwgFilePath = Path.GetFullPath(Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Name);
                                    dwgFilePath = dwgFilePath.Replace(Path.GetExtension(Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Name), "");

                                    if (File.Exists(Path.Combine(dwgFilePath, "Extracts", "DetailDwgExtract.xml")))
                                    {
                                        ExportUtility.LoadBOM(File.ReadAllText(Path.Combine(dwgFilePath, "Extracts", "DetailDwgExtract.xml")));
                                    }
                                }

                                // Adds parts connected to each picked part that share its assembly
                                // name, then fills assembly members. When SelectedObjectsOnly is
                                // true, PopulateAssemblyEntityIDs is not called, so a main-part
                                // assembly holds only its own ID unless ValidateAllAssemblies adds
                                // more.
                                if (!SelectedObjectsOnly)
                                {
                                    GetAssemblyObjects(elementModel, filerColorObjects, measurementType, measurementPrecision);
                                }

                                // If nothing usable was picked, no XML is written, the converter
                                // is not run and no message is shown.
                                if (filerColorObjects.Count > 0)
                                {
                                    ValidateAllAssemblies(filerColorObjects, elementModel);

                                    foreach (FilerColorObject filerColorObject in filerColorObjects)
                                    {
                                        ProcessSolid(filerColorObject, modelFolderPath);
                                        ProcessEntity(elementModel, filerColorObject);
                                    }

                                    foreach (var assembly in assemblies)
                                    {
                                        if (assembly.EntityIDs.Count > 0)
                                        {
                                            assembly.Assembly.Attributes.Append(assembly.Assembly.OwnerDocument.CreateAttribute("EntityIDs")).Value = string.Join(",", assembly.EntityIDs.ToArray());
                                            elementModel.AppendChild(assembly.Assembly);
                                        }
                                    }

                                    document.AppendChild(elementModel);

                                    WriteToFile(document.OwnerDocument, modelFilePath);

                                    Process process = new Process()
                                    {
                                        StartInfo = new ProcessStartInfo()
                                        {
                                            CreateNoWindow = false,
                                            UseShellExecute = false,
                                            FileName = Path.Combine(System.Windows.Forms.Application.StartupPath, "ADVS", "Addons", "BimReview", "BIMREVIEW.AS.exe"),
                                            Arguments = string.Format("\"{0}\" \"{1}\" true", modelFilePath, exportFilePath),
                                            WorkingDirectory = modelFolderPath
                                        }
                                    };
                                    process.Start();
                                    process.WaitForExit();

                                    if (File.Exists(exportFilePath))
                                    {
                                        MessageBox.Show("The export is complete.", "BIMREVIEW Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    else
                                    {
                                        MessageBox.Show("The export failed.", "BIMREVIEW Export", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }
                            }
                        }
                    }
                    // Committed whether or not an export took place, as long as nothing threw.
                    transaction.Commit();
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the command with its message; finally releases the document
                // lock.
                MessageBox.Show("The export failed:" + ex.Message, "BIMREVIEW Export", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                DocumentManager.UnlockCurrentDocument();
            }
        }

        /// <summary>
        /// Imports values from a .bswx file. The converter is run with "false" to turn the file
        /// into XML at a temp path. The user maps the XML attribute names to fixed part fields, and
        /// each Entity whose mapped Advance Steel ID resolves to a part gets those values written
        /// onto it inside one transaction.
        /// </summary>
        [CommandMethod("BIMREVIEW", "IMPORTBIMREVIEW", "IMPORTBIMREVIEW", CommandFlags.Modal)]
        public void ImportCommand()
        {
            try
            {
                string importFilePath = "";
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    // Only .bswx files are offered; cancelling leaves importFilePath empty and the
                    // command does nothing.
                    dialog.Filter = StruCadSystemStrings.StruWalkerFileCaption + " (*.bswx)|*.bswx";
                    if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        importFilePath = dialog.FileName;
                    }
                }
                if (!string.IsNullOrEmpty(importFilePath))
                {
                    string tempPath = Path.GetTempPath();
                    // GUID-named XML path in the temp folder. The converter is expected to write
                    // it when given "false" as the third argument; if the file does not exist
                    // afterwards, the command ends without a message.
                    string modelFilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".xml");
                    Process process = new Process()
                    {
                        StartInfo = new ProcessStartInfo()
                        {
                            CreateNoWindow = false,
                            UseShellExecute = false,
                            FileName = Path.Combine(System.Windows.Forms.Application.StartupPath, "ADVS", "Addons", "BimReview", "BIMREVIEW.AS.exe"),
                            Arguments = string.Format("\"{0}\" \"{1}\" false", modelFilePath, importFilePath),
                            WorkingDirectory = tempPath
                        }
                    };
                    process.Start();
                    process.WaitForExit();
                    if (File.Exists(modelFilePath))
                    {
                        // The XML is parsed into memory and the temp file is deleted at once.
                        XElement doc = XElement.Parse(File.ReadAllText(modelFilePath));
                        File.Delete(modelFilePath);
                        Dictionary<string, string> attributeMap = null;
                        // The mapping choices come only from the first Entity element's attribute
                        // names. First throws if there is no Entity, which leads to the
                        // import-failed message.
                        List<string> attributes = doc.Descendants("Entity").First().Attributes().Select(x => x.Name.LocalName).ToList();
                        removeBRCADAttributes(attributes);
                        using (AttributeMapForm attributeMapForm = new AttributeMapForm(attributes))
                        {
                            if (attributeMapForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                // Keys are the fixed field names handled in the switch below;
                                // values are the XML attribute names the user chose. Indexing
                                // "Advance Steel ID" throws if that key is absent, which is caught
                                // below. A blank value ends the import without a message.
                                attributeMap = attributeMapForm.AsBrAttributeMap;
                                if (attributeMap != null && !String.IsNullOrWhiteSpace(attributeMap["Advance Steel ID"]))
                                {
                                    // The document is locked only after the mapping is confirmed;
                                    // the lock is released in finally.
                                    DocumentManager.LockCurrentDocument();
                                    using (Transaction transaction = TransactionManager.StartTransaction())
                                    {
                                        var foundEntities = doc.Descendants("Entity");
                                        foreach (var element in foundEntities)
                                        {
                                            // The part handle is read from whichever XML attribute
                                            // was mapped to the ID; entities without that
                                            // attribute are skipped.
                                            String asHandle = element.Attribute(attributeMap["Advance Steel ID"])?.Value;
                                            if (asHandle != null)
                                            {
                                                // Handles that do not resolve, or that resolve to
                                                // something other than a part, are skipped silently.
                                                FilerObject asElement = FilerObject.GetFilerObjectByHandle(asHandle);
                                                if (asElement != null && asElement.IsKindOf(FilerObject.eObjectType.kPart))
                                                {

                                                    string attributeValue = null;
                                                    // mainAlias is set only for main-alias objects, so
                                                    // the shipping and approval fields below have no
                                                    // effect on other parts.
                                                    AtomicElement atomElement = (AtomicElement)asElement;
                                                    MainAlias mainAlias = null;

                                                    if (asElement.IsKindOf(FilerObject.eObjectType.kMainAlias))
                                                    {
                                                        mainAlias = (MainAlias)asElement;
                                                    }

                                                    // A key is applied only when it is mapped to a
                                                    // non-blank attribute name and this element has that
                                                    // attribute with a non-blank value; otherwise the
                                                    // part keeps its current value.
                                                    foreach (string key in attributeMap.Keys)
                                                    {
                                                        if (!String.IsNullOrWhiteSpace(attributeMap[key]) && element.Attribute(attributeMap[key]) != null
                                                            && !String.IsNullOrWhiteSpace(element.Attribute(attributeMap[key]).Value))
                                                        {

                                                            attributeValue = element.Attribute(attributeMap[key]).Value;

                                                            // Keys with no matching case fall through and change
                                                            // nothing.
                                                            switch (key)
                                                            {
                                                                // The ten user-attribute keys map to zero-based
                                                                // slots, e.g. "User Attribute 3" is written to index
                                                                // 2.
                                                                case "User Attribute 1":
                                                                    atomElement.SetUserAttribute(0, attributeValue);
                                                                    break;
                                                                case "User Attribute 2":
                                                                    atomElement.SetUserAttribute(1, attributeValue);
                                                                    break;
                                                                case "User Attribute 3":
                                                                    atomElement.SetUserAttribute(2, attributeValue);
                                                                    break;
                                                                case "User Attribute 4":
                                                                    atomElement.SetUserAttribute(3, attributeValue);
                                                                    break;
                                                                case "User Attribute 5":
                                                                    atomElement.SetUserAttribute(4, attributeValue);
                                                                    break;
                                                                case "User Attribute 6":
                                                                    atomElement.SetUserAttribute(5, attributeValue);
                                                                    break;
                                                                case "User Attribute 7":
                                                                    atomElement.SetUserAttribute(6, attributeValue);
                                                                    break;
                                                                case "User Attribute 8":
                                                                    atomElement.SetUserAttribute(7, attributeValue);
                                                                    break;
                                                                case "User Attribute 9":
                                                                    atomElement.SetUserAttribute(8, attributeValue);
                                                                    break;
                                                                case "User Attribute 10":
                                                                    atomElement.SetUserAttribute(9, attributeValue);
                                                                    break;
                                                                case "Approval Status Code":
                                                                    if (mainAlias != null)
                                                                    {
                                                                        mainAlias.ApprovalStatusCode = attributeValue;
                                                                    }
                                                                    break;
                                                                case "Approval Comment":
                                                                    if (mainAlias != null)
                                                                    {
                                                                        mainAlias.ApprovalComment = attributeValue;
                                                                    }
                                                                    break;
                                                                case "Load Number":
                                                                    if (mainAlias != null)
                                                                    {
                                                                        mainAlias.LoadNumber = attributeValue;
                                                                    }
                                                                    break;
                                                                case "Carrier":
                                                                    if (mainAlias != null)
                                                                    {
                                                                        mainAlias.Carrier = attributeValue;
                                                                    }
                                                                    break;
                                                                // The text is parsed and written back with the
                                                                // current culture's format. A value that cannot be
                                                                // parsed throws, which ends the import in the catch
                                                                // block before Commit is reached.
                                                                case "Shipped Date":
                                                                    if (mainAlias != null)
                                                                    {
                                                                        mainAlias.ShippedDate = DateTime.Parse(attributeValue).ToString();
                                                                    }
                                                                    break;
                                                                case "Delivery Date":
                                                                    if (mainAlias != null)
                                                                    {
                                                                        mainAlias.DeliveryDate = DateTime.Parse(attributeValue).ToString();
                                                                    }
                                                                    break;
                                                                case "Fabrication Station":
                                                                    if (mainAlias != null)
                                                                    {
                                                                        mainAlias.FabricationStation = attributeValue;
                                                                    }
                                                                    break;
                                                                case "Supplier":
                                                                    if (mainAlias != null)
                                                                    {
                                                                        mainAlias.Supplier = attributeValue;
                                                                    }
                                                                    break;
                                                                case "Purchase Order Number":
                                                                    if (mainAlias != null)
                                                                    {
                                                                        mainAlias.PONumber = attributeValue;
                                                                    }
                                                                    break;
                                                                case "Requisition Number":
                                                                    if (mainAlias != null)
                                                                    {
                                                                        mainAlias.RequisitionNumber = attributeValue;
                                                                    }
                                                                    break;
                                                                case "Heat Number":
                                                                    if (mainAlias != null)
                                                                    {
                                                                        mainAlias.HeatNumber = attributeValue;
                                                                    }
                                                                    break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // The transaction is committed, and success reported, only
                                        // after every Entity element has been processed without an
                                        // exception.
                                        transaction.Commit();
                                        MessageBox.Show("The import is complete.", "BIMREVIEW Import", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                            }
                            else
                            {
                                // Shown when the mapping dialog is closed with anything but OK.
                                MessageBox.Show("The import failed.", "BIMREVIEW Import", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("The import failed: " + ex.Message, "BIMREVIEW Import", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                DocumentManager.UnlockCurrentDocument();
            }
        }

        /// <summary>
        /// Removes six bookkeeping attribute names so they are not offered for mapping, then sorts
        /// the remaining names so the mapping form lists them alphabetically. Names that are not
        /// present are left alone.
        /// </summary>
        private void removeBRCADAttributes(List<string> attributes)
        {
            if (attributes.Contains("Index"))
            {
                attributes.Remove("Index");
            }

            if (attributes.Contains("ParentModelIndex"))
            {
                attributes.Remove("ParentModelIndex");
            }

            if (attributes.Contains("ParentAssemblyIndex"))
            {
                attributes.Remove("ParentAssemblyIndex");
            }

            if (attributes.Contains("FileAttachments"))
            {
                attributes.Remove("FileAttachments");
            }

            if (attributes.Contains("LinkAttachments"))
            {
                attributes.Remove("LinkAttachments");
            }

            if (attributes.Contains("Model"))
            {
                attributes.Remove("Model");
            }

            attributes.Sort();
        }

        /// <summary>
        /// Builds the export wrapper for one part: its display colour, attributes extracted by
        /// SetEnitityAssemblyProperties, and the IDs of objects connected to it in the same model
        /// and assembly. A main part also registers one ASAssembly, keyed by its handle, whose
        /// first member is the main part itself. The connected handles are stored on it for
        /// PopulateAssemblyEntityIDs.
        /// </summary>
        private FilerColorObject GetFilerColorObject(FilerObject asObject, XmlNode model, string measurementType, long measurementPrecision, List<ObjectId> allConnectedObjects = null)
        {
            var filerColorObject = new FilerColorObject() { Color = GetColor(asObject), FilerObject = asObject };

            SetEnitityAssemblyProperties.SetEntityAttributes(filerColorObject, asObject, measurementType, measurementPrecision);

            AtomicElement atomicElement = asObject as AtomicElement;
            atomicElement.GetConnectedObjects(out IEnumerable<ObjectId> connectedObjects, AtomicElement.eAssemblyLocation.kALocationSameModelAndAssembly);

            filerColorObject.ConnectedObjects = connectedObjects.ToList<ObjectId>();

            if (atomicElement.IsMainPart)
            {
                string mainPartPositionNumber = atomicElement.GetMainPartPositionNumber();
                // The count check stops a main part that is processed twice, for example when it
                // is both picked and connected, from creating a second assembly.
                if (0 == assemblies.Count(i => i.AssemblyID == atomicElement.Handle))
                {
                    ASAssembly assembly = new ASAssembly
                    {
                        AssemblyID = atomicElement.Handle,
                        AssemblyName = mainPartPositionNumber,
                        Assembly = model.OwnerDocument.CreateElement("Assembly"),
                        ConnectedObjects = connectedObjects.Select(i => i.Handle).ToList()
                    };
                    assembly.EntityIDs = new List<string>();
                    assembly.EntityIDs.Add(atomicElement.Handle);
                    assemblies.Add(assembly);
                }
            }

            // Only the selected-objects export passes this list; it receives every connected ID of
            // every part wrapped here.
            if (allConnectedObjects != null)
            {
                allConnectedObjects.AddRange(connectedObjects);
            }

            return filerColorObject;
        }

        /// <summary>
        /// Shows a save dialog with five .bswx format entries, preselecting the last one;
        /// FilterIndex is one-based, so the keys run from 1 to 5. The chosen index is looked up and
        /// written to the root as DocumentFileVersion, e.g. the third entry writes "14". A cancel
        /// returns an empty string and adds no attribute.
        /// </summary>
        internal string SaveBIMReviewFileReturnName(XmlNode document)
        {
            Dictionary<int, byte> fileVersions = new Dictionary<int, byte>()
            {
                { 1, 4 },
                { 2, 8 },
                { 3, 14 },
                { 4, 16 },
                { 5, 16 }
            };
            string exportFilePath = string.Empty;
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = StruCadSystemStrings.StruWalkerFileCaption + " V6 (*.bswx)|*.bswx|" +
                    StruCadSystemStrings.StruWalkerFileCaption + " V7 (*.bswx)|*.bswx|" +
                    StruCadSystemStrings.StruWalkerFileCaption + " V8 (*.bswx)|*.bswx|" +
                    StruCadSystemStrings.StruWalkerFileCaption + " V8.3 (*.bswx)|*.bswx|" +
                    StruCadSystemStrings.StruWalkerFileCaption + " V8.6 (*.bswx)|*.bswx";
                saveFileDialog.FilterIndex = 5;
                if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    document.Attributes.Append(document.OwnerDocument.CreateAttribute("DocumentFileVersion")).Value = fileVersions[saveFileDialog.FilterIndex].ToString();
                    exportFilePath = saveFileDialog.FileName;
                }
            }
            return exportFilePath;
        }

        /// <summary>
        /// Appends one Entity element for a part, unless the part's ASId was already processed.
        /// Errors are reported per part and the loop in the caller continues, so one bad part does
        /// not stop the export.
        /// </summary>
        private void ProcessEntity(XmlNode model, FilerColorObject filerColorObject)
        {
            try
            {
                if (mProcessedObjectIds.Contains(filerColorObject.FilerObject.ASId))
                {
                    return;
                }
                int boxCount = 0;
                // boxCount is the anchor pattern's grid size, e.g. Nx 2 and Ny 3 give 6; for every
                // other part it is 0.
                if (filerColorObject.FilerObject.IsKindOf(FilerObject.eObjectType.kAnchorPattern))
                {
                    AnchorPattern filerObj = (AnchorPattern)filerColorObject.FilerObject;
                    boxCount = filerObj.Nx * filerObj.Ny;
                }
                XmlNode entity = model.OwnerDocument.CreateElement("Entity");
                // Stored as the signed ARGB integer; GetColor always sets alpha to 255, so white
                // is written as "-1".
                entity.Attributes.Append(model.OwnerDocument.CreateAttribute("Color")).Value = filerColorObject.Color.ToArgb().ToString();
                entity.Attributes.Append(model.OwnerDocument.CreateAttribute("boxCount")).Value = boxCount.ToString(CultureInfo.InvariantCulture);
                SetEnitityAssemblyProperties.ApplyToBIMReviewEntity(entity, filerColorObject.ASEntity);
                // The assembly lookup reads the ID and Assembly attributes, which must already be
                // on the Entity at this point.
                ASAssembly asAssembly = AddEntityToAssembly(entity, filerColorObject.ASEntity);
                if (asAssembly != null)
                {
                    // Assembly-level properties are applied once, from the part whose ID is the
                    // assembly ID: the main part, or the first item of an assembly created by
                    // ValidateAllAssemblies.
                    if (asAssembly.AssemblyID == filerColorObject.ASEntity.ID)
                    {
                        SetEnitityAssemblyProperties.ApplyToBIMReviewAssembly(asAssembly, filerColorObject.ASEntity);
                    }
                }

                model.AppendChild(entity);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error processing " + filerColorObject.ASEntity.Name + " (" + filerColorObject.ASEntity.ID + "): " + ex.Message, "BIMREVIEW Export", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Recorded after the catch as well, so a part that failed is not attempted again in
            // this export.
            mProcessedObjectIds.Add(filerColorObject.FilerObject.ASId);
        }

        /// <summary>
        /// Writes the part's solid as an ACIS file named after its ID in the temp folder, e.g. ID
        /// "1F3" gives "1F3.sat". Folded plates are exported through the FoldedPlate type; if that
        /// cast fails, no file is written.
        /// </summary>
        private void ProcessSolid(FilerColorObject item, string extractFolder)
        {
            string acisPath = Path.Combine(extractFolder, string.Format("{0}.sat", item.ASEntity.ID));
            if (item.FilerObject.IsKindOf(FilerObject.eObjectType.kFoldedPlate))
            {
                FoldedPlate fPlate = item.FilerObject as FoldedPlate;
                if (fPlate == null) return;

                Point3d[] vertices;
                ModelerBody.FaceInfo[] faces;
                fPlate.GetModeler(BodyContext.eBodyContext.kBuiltModel).getBrepInfo(out vertices, out faces);
                fPlate.ExportToACIS(acisPath);
            }
            else
            {
                AtomicElement atomicElement = item.FilerObject as AtomicElement;
                atomicElement.ExportToACIS(acisPath);
            }
        }

        /// <summary>
        /// Saves the model, then clears the processed-ID set and the assembly list; anything
        /// gathered before this call is discarded afterwards.
        /// </summary>
        private void WriteToFile(XmlDocument document, string fileName)
        {
            document.Save(fileName);
            mProcessedObjectIds.Clear();
            assemblies.Clear();
        }

        /// <summary>
        /// Finds the DWG entity that represents the part and returns its colour with full alpha. A
        /// by-layer colour is resolved from the entity's layer. White is returned when there is no
        /// representing object, or when the object is not an entity. The read-only AutoCAD
        /// transaction is separate from the Advance Steel one.
        /// </summary>
        private System.Drawing.Color GetColor(FilerObject AsPart)
        {
            ObjectId objId = DatabaseManager.GetReprId(AsPart);
            Autodesk.AutoCAD.DatabaseServices.ObjectId dwgObjectId = new Autodesk.AutoCAD.DatabaseServices.ObjectId(objId.AsOldId());
            Autodesk.AutoCAD.ApplicationServices.DocumentCollection documents = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager;
            System.Drawing.Color itemcolour = System.Drawing.Color.White;
            if (dwgObjectId.IsNull)
            {
                return itemcolour;
            }
            using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = documents.CurrentDocument.TransactionManager.StartTransaction())
            {
                Autodesk.AutoCAD.DatabaseServices.DBObject obj = transaction.GetObject(dwgObjectId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                if (obj is Autodesk.AutoCAD.DatabaseServices.Entity)
                {
                    Autodesk.AutoCAD.DatabaseServices.Entity ent = (Autodesk.AutoCAD.DatabaseServices.Entity)obj;
                    if (ent.EntityColor.IsByLayer)
                    {
                        Autodesk.AutoCAD.DatabaseServices.LayerTableRecord layer = transaction.GetObject(ent.LayerId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord;
                        itemcolour = System.Drawing.Color.FromArgb(layer.Color.ColorValue.R, layer.Color.ColorValue.G, layer.Color.ColorValue.B);
                    }
                    else
                    {
                        itemcolour = System.Drawing.Color.FromArgb(ent.Color.ColorValue.R, ent.Color.ColorValue.G, ent.Color.ColorValue.B);
                    }
                }
                transaction.Commit();
            }
            return itemcolour;
        }

        /// <summary>
        /// Finds the assembly that lists this Entity's ID and whose name equals either the Entity's
        /// Assembly attribute or the part's MissingAssembly. It returns null when either attribute
        /// is empty. A missing attribute makes .Value throw, and so does more than one match
        /// (through SingleOrDefault); ProcessEntity's catch reports both.
        /// </summary>
        private ASAssembly AddEntityToAssembly(XmlNode entity, ASEntity aSEntity)
        {
            string entityId = entity.Attributes["ID"].Value;
            string assemblyName = entity.Attributes["Assembly"].Value;
            if (!string.IsNullOrEmpty(entityId) && !string.IsNullOrEmpty(assemblyName))
            {
                return assemblies.Where(i => i.EntityIDs.Contains(entityId) && (i.AssemblyName == assemblyName || i.AssemblyName == aSEntity.MissingAssembly)).Select(i => i).SingleOrDefault();
            }
            return null;
        }

        /// <summary>
        /// For each assembly, adds the IDs of parts that have the same assembly name, appear among
        /// the main part's connected handles, and are not the main part itself. E.g. main part "M"
        /// connected to "P1" and "P2", with only "P1" in assembly M's name, adds "P1".
        /// </summary>
        private void PopulateAssemblyEntityIDs(List<FilerColorObject> filerColorObjects)
        {
            foreach (ASAssembly assembly in assemblies)
            {
                assembly.EntityIDs.AddRange(filerColorObjects.Where(x => x.ASEntity.Assembly == assembly.AssemblyName && assembly.ConnectedObjects.Contains(x.ASEntity.ID) && x.ASEntity.ID != assembly.AssemblyID).Select(x => x.ASEntity.ID).ToList());
            }
        }

        /// <summary>
        /// Walks ConnectedElements recursively, adding to the assembly every reachable part that
        /// carries its assembly name. processedEntities records each visited handle before
        /// recursion, so cycles in the connection graph end. A handle reached through a part of
        /// another assembly is marked visited and not followed.
        /// </summary>
        private void GetConnectedElementsForAssembly(ASAssembly assembly, FilerColorObject filerColorObject, List<FilerColorObject> filerColorObjects, List<string> processedEntities)
        {
            foreach (ObjectId connectedElement in filerColorObject.ConnectedElements)
            {
                if (!processedEntities.Contains(connectedElement.Handle))
                {
                    processedEntities.Add(connectedElement.Handle);
                    FilerColorObject connectedObject = filerColorObjects.Where(i => i.ASEntity.ID == connectedElement.Handle && i.ASEntity.Assembly == assembly.AssemblyName).SingleOrDefault();
                    if (connectedObject != null)
                    {
                        if (!assembly.EntityIDs.Contains(connectedObject.FilerObject.Handle))
                        {
                            assembly.EntityIDs.Add(connectedObject.FilerObject.Handle);
                        }
                        GetConnectedElementsForAssembly(assembly, connectedObject, filerColorObjects, processedEntities);
                    }
                }
            }
        }

        /// <summary>
        /// Gives an assembly to parts whose assembly name has no registered ASAssembly. These parts
        /// are grouped by MissingAssembly, and one assembly is created per group with the first
        /// item's ID as its ID and all the items as members. E.g. P1 and P2 with MissingAssembly
        /// "X" give assembly "X" with members P1 and P2, and their Assembly and Mark become "X".
        /// </summary>
        private void ValidateAllAssemblies(List<FilerColorObject> filerColorObjects, XmlNode model)
        {
            List<string> assemblyNames = filerColorObjects.Select(i => i.ASEntity.Assembly).Distinct().ToList();
            List<string> existimgAssemblyNames = assemblies.Select(i => i.AssemblyName).ToList();

            List<string> missingAssemblyNames = assemblyNames.Where(i => !existimgAssemblyNames.Contains(i)).ToList();

            List<FilerColorObject> items = filerColorObjects.Where(i => missingAssemblyNames.Contains(i.ASEntity.Assembly)).ToList();
            foreach (string assemblyName in items.Select(i => i.ASEntity.MissingAssembly).Distinct().ToList())
            {
                List<FilerColorObject> assemblyItems = items.Where(i => i.ASEntity.MissingAssembly == assemblyName).ToList();

                ASAssembly assembly = new()
                {
                    AssemblyID = assemblyItems.First().ASEntity.ID,
                    AssemblyName = assemblyName,
                    Assembly = model.OwnerDocument.CreateElement("Assembly"),
                };
                assembly.EntityIDs = new List<string>();
                assembly.EntityIDs.AddRange(assemblyItems.Select(i => i.ASEntity.ID).ToList());

                foreach (var colorObject in assemblyItems)
                {
                    colorObject.ASEntity.Assembly = assemblyName;
                    colorObject.ASEntity.Mark = assemblyName;
                    // Bolts also get MarkItem rewritten, so their entries match the new assembly
                    // name.
                    if (colorObject.ASEntity.Role == "Bolt")
                    {
                        colorObject.ASEntity.MarkItem = assemblyName;
                    }
                }

                assemblies.Add(assembly);
            }
        }

        /// <summary>
        /// Extends the selection by one level: for each item, connected objects whose main-part
        /// position number equals the item's assembly name are wrapped. Only wrappers whose ID is
        /// not already among the items are added, so picked parts keep their original wrapper.
        /// Connected objects of the added parts are not followed. Assembly members are then filled
        /// from the enlarged list.
        /// </summary>
        private void GetAssemblyObjects(XmlNode model, List<FilerColorObject> filerItems, string measurementType, long measurementPrecision)
        {
            List<FilerColorObject> allFilerColorObjects = new List<FilerColorObject>();

            foreach (var filerColorObject in filerItems)
            {
                foreach (ObjectId objectId in filerColorObject.ConnectedObjects)
                {
                    GetConnectedObjectForEntity(model, filerColorObject.ASEntity.Assembly, objectId, allFilerColorObjects, measurementType, measurementPrecision);
                }
            }

            filerItems.AddRange(allFilerColorObjects.Where(i => !(filerItems.Select(f => f.ASEntity.ID)).ToList().Contains(i.ASEntity.ID)).ToList());
            PopulateAssemblyEntityIDs(filerItems);
        }

        /// <summary>
        /// Opens a connected object and wraps it only if its main-part position number matches the
        /// given assembly name and it is not an excluded hole object. Wrapping a main part this way
        /// also registers its assembly.
        /// </summary>
        private void GetConnectedObjectForEntity(XmlNode model, string assemblyName, ObjectId objectId, List<FilerColorObject> filerColorObjects, string measurementType, long measurementPrecision)
        {
            FilerObject obj = DatabaseManager.Open(objectId, FilerObject.eOpenMode.kForWrite);
            string mainPartPositionNumber = (obj as AtomicElement).GetMainPartPositionNumber();
            bool includeObject = true;

            if (assemblyName == mainPartPositionNumber)
            {
                if (ExcludeBolts && obj.IsKindOf(FilerObject.eObjectType.kHoleObject))
                {
                    includeObject = false;
                }
                else
                {
                    includeObject = true;
                }

                if (includeObject)
                {
                    filerColorObjects.Add(GetFilerColorObject(obj, model, measurementType, measurementPrecision));
                }
            }
        }
    }
}
