using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml;
using System.Windows.Forms;
using TALLENEX.Applications.StruWalker.Controls;
using TALLENEX.Applications.StruWalker.Controls.Cell_Beam;
using TALLENEX.Applications.StruWalker.Controls.Welding;
using TALLENEX.Applications.StruWalker.Controls.Importers;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;

namespace TALLENEX.Applications.StruWalker
{
    /// <summary>
    /// The program start: <c>StruWalker.exe [-nobolts] [-nowelds] [-westok] FILE...</c> imports each file, the files after the first
    /// into the document of the first, and prints the document: each model, entity and assembly.
    /// </summary>
    internal static class Program
    {
        private static readonly object ImportLock = new object();

        [STAThread]
        private static int Main(string[] args)
        {
            bool excludeBolts = args.Contains("-nobolts");
            bool excludeWelds = args.Contains("-nowelds");
            bool westok = args.Contains("-westok");
            string[] files = args.Where(x => x != "-nobolts" && x != "-nowelds" && x != "-westok").ToArray();
            if (files.Length == 0)
            {
                Console.Error.WriteLine("usage: StruWalker.exe [-nobolts] [-nowelds] [-westok] FILE...");
                return 2;
            }

            int failures;
            StruWalkerDocument document = ImportFiles(files, excludeBolts, excludeWelds, Console.Error, out failures);
            if (document != null)
            {
                Print(document, Console.Out);
                if (westok)
                {
                    RunCellBeams(document, Console.Out);
                }
            }

            return failures == 0 ? 0 : 1;
        }

        /// <summary>
        /// Imports the files in turn: the first that reads gives the document, and the models of the later ones go into it.
        /// </summary>
        /// <param name="files">the files</param>
        /// <param name="excludeBolts">whether to leave out bolts</param>
        /// <param name="excludeWelds">whether to leave out welds</param>
        /// <param name="errors">where to write the error of each file that fails</param>
        /// <param name="failures">the number of files that failed</param>
        /// <returns>the document, or null when no file could be read</returns>
        internal static StruWalkerDocument ImportFiles(IEnumerable<string> files, bool excludeBolts, bool excludeWelds, TextWriter errors, out int failures)
        {
            failures = 0;
            StruWalkerDocument document = null;
            foreach (string file in files)
            {
                ImportResult result = Import(file, document != null, excludeBolts, excludeWelds);
                if (!string.IsNullOrEmpty(result.ErrorMessage) || result.Document == null)
                {
                    errors.WriteLine("{0}: {1}", file, string.IsNullOrEmpty(result.ErrorMessage) ? "nothing could be read" : result.ErrorMessage);
                    failures++;
                }
                else if (document == null)
                {
                    document = result.Document;
                }
                else
                {
                    foreach (StruWalkerModel model in result.Document.Models)
                    {
                        document.AddModel(model);
                    }
                }
            }

            return document;
        }

        /// <summary>
        /// Imports one file: starts the importer <see cref="StartImport"/> chooses and waits for its result, answering the message
        /// boxes it shows. One import runs at a time: the IFC reader reports on a static event, and a message box is the waiting import's.
        /// </summary>
        /// <param name="path">the file</param>
        /// <param name="importToExistingDocument">whether the models go into the document that is open</param>
        /// <param name="excludeBolts">whether to leave out bolts</param>
        /// <param name="excludeWelds">whether to leave out welds</param>
        /// <returns>the importer's result, or an error for a missing file or one no importer reads</returns>
        internal static ImportResult Import(string path, bool importToExistingDocument, bool excludeBolts, bool excludeWelds)
        {
            if (!File.Exists(path))
            {
                return new ImportResult { ErrorMessage = "The file does not exist." };
            }

            ImportResult result = null;
            lock (ImportLock)
            using (ManualResetEvent completed = new ManualResetEvent(false))
            {
                RunWorkerCompletedEventHandler onCompleted = (sender, e) =>
                {
                    result = e.Result as ImportResult;
                    completed.Set();
                };
                if (StartImport(path, importToExistingDocument, excludeBolts, excludeWelds, onCompleted) == null)
                {
                    return new ImportResult { ErrorMessage = "No importer reads " + Path.GetExtension(path) + " files." };
                }

                List<string> messages = new List<string>();
                while (!completed.WaitOne(100))
                {
                    AnswerMessageBoxes(messages);
                }

                if (messages.Count > 0 && result != null && string.IsNullOrEmpty(result.ErrorMessage))
                {
                    result.ErrorMessage = string.Join(Environment.NewLine, messages);
                }
            }

            return result;
        }

        /// <summary>
        /// Closes the message boxes an importer shows, as nobody is there to read them, and keeps their text: under Mono a
        /// message box is an open form with its text in the field msgbox_text. (A Windows message box is not a form: it waits for the user.)
        /// </summary>
        /// <param name="messages">receives the text of each message box closed</param>
        private static void AnswerMessageBoxes(List<string> messages)
        {
            Form[] forms = new Form[Application.OpenForms.Count];
            try
            {
                ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
            }
            catch (ArgumentException)
            {
                return;
            }

            foreach (Form form in forms.Where(x => x != null && x.Tag == null))
            {
                System.Reflection.FieldInfo text = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                if (text != null && form.IsHandleCreated)
                {
                    form.Tag = messages;
                    messages.Add(Convert.ToString(text.GetValue(form)));
                    form.BeginInvoke(new Action(form.Close));
                }
            }
        }

        /// <summary>
        /// Chooses the importer for a file by its extension (an XML file by the elements its root holds), hooks its worker's events and starts it.
        /// </summary>
        /// <param name="path">the file</param>
        /// <param name="importToExistingDocument">whether the models go into the document that is open</param>
        /// <param name="excludeBolts">whether to leave out bolts</param>
        /// <param name="excludeWelds">whether to leave out welds</param>
        /// <param name="onCompleted">receives the <see cref="ImportResult"/> when the import ends</param>
        /// <returns>the importer started, or null when no importer reads the file</returns>
        internal static BaseImport StartImport(string path, bool importToExistingDocument, bool excludeBolts, bool excludeWelds, RunWorkerCompletedEventHandler onCompleted)
        {
            BaseImport importer;
            Action start;
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".sat":
                    AcisSceneImporter acisImporter = new AcisSceneImporter(importToExistingDocument);
                    importer = acisImporter;
                    start = () => acisImporter.AsynchronousReadGtcFile(path);
                    break;
                case ".bof":
                    BofImport bofImporter = new BofImport(importToExistingDocument);
                    importer = bofImporter;
                    start = () => bofImporter.AsynchronousReadBofFile(path);
                    break;
                case ".wrl":
                    VrmlImport vrmlImporter = new VrmlImport(importToExistingDocument);
                    importer = vrmlImporter;
                    start = () => vrmlImporter.AsynchronousReadVrmlFile(path, FindVrmlReport(path), VrmlScale);
                    break;
                case ".dwg":
                case ".dxf":
                    OpenDWGImport dwgImporter = new OpenDWGImport(importToExistingDocument);
                    importer = dwgImporter;
                    start = () => dwgImporter.AsynchronousReadRealDWGFile(path);
                    break;
                case ".gtc":
                case ".gtcx":
                    GraitecImport graitecImporter = new GraitecImport(importToExistingDocument);
                    importer = graitecImporter;
                    start = () => graitecImporter.AsynchronousReadGtcFile(path);
                    break;
                case ".imodel":
                    IModelImport iModelImporter = new IModelImport(importToExistingDocument);
                    importer = iModelImporter;
                    start = () => iModelImporter.AsynchronousReadIModel(path);
                    break;
                case ".bsw":
                    BswImport bswImporter = new BswImport(importToExistingDocument);
                    importer = bswImporter;
                    start = () => bswImporter.AsynchronousReadBswFile(path);
                    break;
                case ".bswx":
                    BswxImport bswxImporter = new BswxImport(importToExistingDocument);
                    importer = bswxImporter;
                    start = () => bswxImporter.AsynchronousReadBswxFile(path);
                    break;
                case ".xml":
                    ISet<string> root = ReadRootElementNames(path);
                    if (root.IsSupersetOf(new[] { "Version", "Units", "GridSystem" }))
                    {
                        MbsXmlImport mbsImporter = new MbsXmlImport(importToExistingDocument);
                        importer = mbsImporter;
                        start = () => mbsImporter.AsynchronousReadMbsXmlFile(path);
                    }
                    else if (root.Overlaps(new[] { "Config", "PartInstance" }))
                    {
                        BocadImport bocadImporter = new BocadImport(importToExistingDocument);
                        importer = bocadImporter;
                        start = () => bocadImporter.AsynchronousReadFiles(path);
                    }
                    else if (root.Overlaps(new[] { "MetaData", "Member" }))
                    {
                        SDS2Import sds2Importer = new SDS2Import(importToExistingDocument);
                        importer = sds2Importer;
                        start = () => sds2Importer.AsynchronousReadFiles(path);
                    }
                    else
                    {
                        return null;
                    }
                    break;
                case ".ifc":
                    IfcImport ifcImporter = new IfcImport(path, importToExistingDocument);
                    importer = ifcImporter;
                    start = ifcImporter.AsynchronousRead;
                    break;
                default:
                    return null;
            }

            importer.ExcludeBolts = excludeBolts;
            importer.ExcludeWelds = excludeWelds;
            importer.BackgroundWorker.ProgressChanged += (sender, e) => Console.Error.WriteLine("{0,3}% {1}", e.ProgressPercentage, e.UserState);
            importer.BackgroundWorker.RunWorkerCompleted += onCompleted;
            start();
            return importer;
        }

        /// <summary>
        /// The scale from the units of a VRML export (RAZOR writes inches, as its bolt and weld sizes show) to the model's millimetres.
        /// </summary>
        private const double VrmlScale = 25.4;

        /// <summary>
        /// Finds the HTML report beside a VRML export: the .htm or .html of the same name, or of the name without the
        /// exporter's "_ctv" ending, which is the model's name.
        /// </summary>
        /// <param name="vrmlPath">the .wrl file</param>
        /// <returns>the report, or null when there is none</returns>
        private static string FindVrmlReport(string vrmlPath)
        {
            string name = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(vrmlPath)), Path.GetFileNameWithoutExtension(vrmlPath));
            string[] names = name.EndsWith("_ctv") ? new[] { name, name.Remove(name.Length - 4) } : new[] { name };
            return names.SelectMany(x => new[] { x + ".htm", x + ".html" }).FirstOrDefault(File.Exists);
        }

        /// <summary>
        /// Gets the names of the elements an XML file's root holds; none when the file is not XML.
        /// </summary>
        /// <param name="path">the file</param>
        private static ISet<string> ReadRootElementNames(string path)
        {
            HashSet<string> names = new HashSet<string>();
            try
            {
                using (XmlReader reader = XmlReader.Create(path, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                {
                    reader.MoveToContent();
                    reader.Read();
                    while (!reader.EOF && reader.Depth > 0)
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            names.Add(reader.LocalName);
                            reader.Skip();
                        }
                        else
                        {
                            reader.Read();
                        }
                    }
                }
            }
            catch (XmlException)
            {
            }

            return names;
        }

        /// <summary>
        /// Prints each model (name, source, counts), each entity (body type, solid, colour, extent, attributes), each assembly, grid line,
        /// clash, drawing and CAM file.
        /// </summary>
        /// <param name="document">the document</param>
        /// <param name="output">where to print</param>
        internal static void Print(StruWalkerDocument document, TextWriter output)
        {
            foreach (StruWalkerModel model in document.Models)
            {
                output.WriteLine("Model \"{0}\" ({1}): {2} entities, {3} assemblies", model.Name, model.Source, model.Entities.Count, model.Assemblies.Count);
                for (int i = 0; i < model.Entities.Count; i++)
                {
                    Entity entity = model.Entities[i];
                    Body.BodyType bodyType;
                    if (!entity.Body.GetAttribute("BodyType", out bodyType) && !entity.GetAttribute("BodyType", out bodyType))
                    {
                        bodyType = Body.BodyType.Unknown;
                    }

                    output.WriteLine("  Entity {0}: {1}, {2}, colour {3},{4},{5}{6}", i + 1, bodyType, Describe(entity.Body.SourceSolid),
                                     entity.DisplayColor.R, entity.DisplayColor.G, entity.DisplayColor.B, Extent(entity));
                    PrintAttributes(entity.Body.Attributes.Concat(entity.Attributes), output);
                }

                for (int i = 0; i < model.Assemblies.Count; i++)
                {
                    output.WriteLine("  Assembly {0}: entities {1}", i + 1, string.Join(", ", model.Assemblies[i].Entities.Select(x => model.Entities.IndexOf(x) + 1)));
                    PrintAttributes(model.Assemblies[i].Attributes, output);
                }

                foreach (GridLine line in model.Grid.Lines)
                {
                    output.WriteLine("  Grid line {0}: {1} to {2}", line.Name, line.Start, line.End);
                }

                for (int i = 0; i < model.Clashes.Count; i++)
                {
                    output.WriteLine("  Clash {0}: {1} at {2}", i + 1, model.Clashes[i].Type, model.Clashes[i].Location);
                }

                foreach (TALLENEX.Shared.ModelObjects.Utility.DrawingFile drawing in model.DrawingsContainer.DrawingFiles)
                {
                    output.WriteLine("  Drawing ({0}): {1}", drawing.Type, drawing.Path);
                }

                foreach (TALLENEX.Shared.StruCad.CamFile camFile in model.CamFileContainer.CamFiles)
                {
                    output.WriteLine("  CAM file: {0}", camFile.FullPath);
                }
            }
        }

        /// <summary>
        /// Runs the Westok cell-beam tool on each assembly whose main part has a Westok profile: sets the cell attributes
        /// from the main part's NC1 file, rewrites that file without the half-cells at the ends and with the infills' holes,
        /// and prints the attributes set and the file written; a beam with no NC1 file or no ID is skipped with a message.
        /// </summary>
        /// <param name="document">the imported document</param>
        /// <param name="output">where to print</param>
        internal static void RunCellBeams(StruWalkerDocument document, TextWriter output)
        {
            foreach (Assembly assembly in document.Models.SelectMany(x => x.Assemblies))
            {
                Entity mainPart = new AssemblyWelding(assembly).GetMainPart(assembly);
                string profile, mark;
                int id;
                if (mainPart == null || !mainPart.GetAttribute("Profile", out profile) || !profile.StartsWith("WESTOK", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                mainPart.GetAttribute("Mark", out mark);
                output.WriteLine("Westok beam {0} ({1}):", mark, profile);
                if (string.IsNullOrEmpty(mainPart.GetCamFileName()))
                {
                    output.WriteLine("  skipped: no NC1 file in the model's CNC files");
                    continue;
                }

                if (!mainPart.GetAttribute("ID", out id))
                {
                    output.WriteLine("  skipped: the main part has no ID");
                    continue;
                }

                CellBeam cellBeam = new CellBeam(assembly);
                cellBeam.SetBimReviewAttributes();
                CellBeamExtractor.CellProperties cellProperties;
                CellBeamExtractor.BeamProperties beamProperties;
                if (cellBeam.Extractor(out cellProperties, out beamProperties))
                {
                    cellBeam.TidyUpMainDstvFile(cellProperties, beamProperties);
                }

                foreach (KeyValuePair<AttributeDefinition, object> attribute in mainPart.Attributes.Where(x => x.Key.Key != null && x.Key.Key.StartsWith("Westok")))
                {
                    IEnumerable values = attribute.Value as IEnumerable;
                    output.WriteLine("  {0}: {1}", attribute.Key.Name, values == null ? Convert.ToString(attribute.Value, CultureInfo.InvariantCulture)
                                         : "[" + string.Join(", ", values.Cast<object>().Select(x => Convert.ToString(x, CultureInfo.InvariantCulture))) + "]");
                }

                output.WriteLine("  NC1: {0}", mainPart.GetCamFileName());
            }
        }

        private static string Describe(ISolid solid)
        {
            BrepSolid brep = solid as BrepSolid;
            FacetedSolid faceted = solid as FacetedSolid;
            if (brep != null)
            {
                return string.Format("B-rep {0}, {1} faces", brep.IsClosed ? "closed" : "open", brep.FaceList.Count());
            }

            if (faceted != null)
            {
                return string.Format("faceted, {0} vertices, {1} faces", faceted.Vertices.Count, faceted.Faces.Count)
                       + (faceted.EdgeSections.Count == 0 ? string.Empty : ", edge sections of " + string.Join(", ", faceted.EdgeSections.Select(x => x.Count)) + " vertices");
            }

            return solid == null ? "no solid" : solid.GetType().Name;
        }

        /// <summary>
        /// Gets the box around an entity's placed solid as ", from (x, y, z) to (x, y, z)", or nothing when it has no points.
        /// </summary>
        private static string Extent(Entity entity)
        {
            BrepSolid brep = entity.Body.SourceSolid as BrepSolid;
            FacetedSolid faceted = entity.Body.SourceSolid as FacetedSolid;
            IEnumerable<Vector3> vertices = brep != null ? brep.VertexList.Select(x => x.Position) : faceted != null ? faceted.Vertices : Enumerable.Empty<Vector3>();
            Box box = new Box();
            vertices.ToList().ForEach(x => box.Expand(entity.EntityTransform * x));
            if (!box.IsDefined)
            {
                return "";
            }

            return string.Format(CultureInfo.InvariantCulture, ", from ({0:0.###}, {1:0.###}, {2:0.###}) to ({3:0.###}, {4:0.###}, {5:0.###})",
                                 box.MinPoint.X, box.MinPoint.Y, box.MinPoint.Z, box.MaxPoint.X, box.MaxPoint.Y, box.MaxPoint.Z);
        }

        private static void PrintAttributes(IEnumerable<KeyValuePair<AttributeDefinition, object>> attributes, TextWriter output)
        {
            foreach (KeyValuePair<AttributeDefinition, object> attribute in attributes)
            {
                output.WriteLine("    {0}: {1}", attribute.Key.Name, Convert.ToString(attribute.Value, CultureInfo.InvariantCulture));
            }
        }
    }
}
