using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TALLENEX.Applications.StruWalker.Controls;
using TALLENEX.Applications.StruWalker.Controls.Importers;
using TALLENEX.Shared.Geometry.SolidModel;

namespace TALLENEX.Applications.StruWalker
{
    /// <summary>
    /// The program start: <c>StruWalker.exe [-nobolts] [-nowelds] FILE...</c> imports each file, the files after the first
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
            string[] files = args.Where(x => x != "-nobolts" && x != "-nowelds").ToArray();
            if (files.Length == 0)
            {
                Console.Error.WriteLine("usage: StruWalker.exe [-nobolts] [-nowelds] FILE...");
                return 2;
            }

            int failures;
            StruWalkerDocument document = ImportFiles(files, excludeBolts, excludeWelds, Console.Error, out failures);
            if (document != null)
            {
                Print(document, Console.Out);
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
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null && form.IsHandleCreated)
                {
                    form.Tag = messages;
                    messages.Add(Convert.ToString(text.GetValue(form)));
                    form.BeginInvoke(new Action(form.Close));
                }
            }
        }

        /// <summary>
        /// Chooses the importer for a file by its extension, hooks its worker's events and starts it.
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
        /// Prints each model (name, source, counts), each entity (body type, solid, colour, placement, attributes), each assembly, grid line and clash.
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
                    if (!entity.Body.GetAttribute("BodyType", out bodyType))
                    {
                        bodyType = Body.BodyType.Unknown;
                    }

                    output.WriteLine("  Entity {0}: {1}, {2}, colour {3},{4},{5}, at {6}", i + 1, bodyType, Describe(entity.Body.SourceSolid),
                                     entity.DisplayColor.R, entity.DisplayColor.G, entity.DisplayColor.B, entity.EntityTransform.Translation);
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
                return string.Format("faceted, {0} vertices, {1} faces", faceted.Vertices.Count, faceted.Faces.Count);
            }

            return solid == null ? "no solid" : solid.GetType().Name;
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
