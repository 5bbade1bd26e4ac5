using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using TALLENEX.Applications.StruWalker.Controls;
using TALLENEX.Applications.StruWalker.Controls.Importers;
using TALLENEX.Shared.Geometry;

namespace BIMREVIEW.AS
{
    /// <summary>
    /// The converter the Advance Steel plug-in runs: <c>BIMREVIEW.AS.exe XML BSWX true</c> turns the plug-in's export XML and the
    /// <c>&lt;Handle&gt;.sat</c> files beside it into a .bswx; <c>BIMREVIEW.AS.exe XML BSWX false</c> writes the entities of a .bswx
    /// as XML <c>Entity</c> elements for IMPORTBIMREVIEW.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Converts one way or the other; a missing or unreadable input is reported on stderr.
        /// </summary>
        /// <param name="args">the XML file, the .bswx file, and "true" (XML to .bswx) or "false" (.bswx to XML)</param>
        /// <returns>0 when the output is written, 1 when the input could not be read, 2 for wrong arguments</returns>
        internal static int Main(string[] args)
        {
            bool toBswx;
            if (args.Length != 3 || !bool.TryParse(args[2], out toBswx))
            {
                Console.Error.WriteLine("usage: BIMREVIEW.AS.exe XML BSWX true|false");
                return 2;
            }

            try
            {
                if (toBswx)
                {
                    ReadExport(args[0]).SerializeToFile(args[1]);
                }
                else
                {
                    WriteEntities(StruWalkerDocument.DeserializeFromFile(args[1], null), args[0]);
                }

                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("{0}: {1}", toBswx ? args[0] : args[1], ex.Message);
                return 1;
            }
        }

        /// <summary>
        /// Reads the plug-in's export XML: a model per <c>StruWalkerModel</c> element, an entity per <c>Entity</c> element (its
        /// XML attributes as string attributes, <c>Color</c> as its colour, its body from <c>&lt;ID&gt;.sat</c> in the XML's folder)
        /// and an assembly per <c>Assembly</c> element over the entities its <c>EntityIDs</c> name.
        /// </summary>
        /// <param name="path">the export XML</param>
        internal static StruWalkerDocument ReadExport(string path)
        {
            XElement root = XDocument.Load(path).Root;
            if (root.Name != "StruWalkerDocument")
            {
                throw new InvalidDataException("The file is not a BIMReview export.");
            }

            string folder = Path.GetDirectoryName(Path.GetFullPath(path));
            StruWalkerDocument document = new StruWalkerDocument();
            foreach (XElement modelElement in root.Elements("StruWalkerModel"))
            {
                StruWalkerModel model = new StruWalkerModel(StruWalkerModel.ModelSource.Local);
                model.Name = (string)modelElement.Attribute("Name");
                model.Identifier = Guid.NewGuid().ToString();
                Dictionary<string, Entity> entities = new Dictionary<string, Entity>();
                foreach (XElement entityElement in modelElement.Elements("Entity"))
                {
                    string id = (string)entityElement.Attribute("ID") ?? string.Empty;
                    ACISModelImporter importer = new ACISModelImporter();
                    importer.LoadFile(Path.Combine(folder, id + ".sat"));
                    if (!importer.IsValidModel)
                    {
                        Console.Error.WriteLine("{0}.sat: no closed body could be read", id);
                    }

                    XAttribute color = entityElement.Attribute("Color");
                    Entity entity = new Entity(model, new Body(model, importer.IsValidModel ? importer.SolidModel : null), Matrix4.Identity,
                                               color == null ? importer.ModelColour : Color.FromArgb((int)color));
                    entity.SetInstanceID(id);
                    SetAttributes(entity, entityElement.Attributes().Where(x => x.Name != "Color"));
                    model.AddEntity(entity);
                    entities[id] = entity;
                }

                foreach (XElement assemblyElement in modelElement.Elements("Assembly"))
                {
                    Assembly assembly = new Assembly(model);
                    assembly.InstanceID = (string)assemblyElement.Attribute("ID");
                    foreach (string id in ((string)assemblyElement.Attribute("EntityIDs") ?? string.Empty).Split(','))
                    {
                        Entity entity;
                        if (entities.TryGetValue(id.Trim(), out entity))
                        {
                            assembly.AddEntity(entity);
                        }
                    }

                    SetAttributes(assembly, assemblyElement.Attributes().Where(x => x.Name != "EntityIDs"));
                    model.AddAssembly(assembly);
                }

                document.AddModel(model);
            }

            return document;
        }

        /// <summary>
        /// Writes an <c>Entity</c> element per entity: its Index, ParentModelIndex and ParentAssemblyIndex (-1 for none), then
        /// every attribute its model defines, by key, with the entity's or its body's value ("" for none).
        /// </summary>
        /// <param name="document">the document</param>
        /// <param name="path">the XML file</param>
        internal static void WriteEntities(StruWalkerDocument document, string path)
        {
            XElement root = new XElement("StruWalkerDocument", new XAttribute("DocumentFileVersion", StruWalkerDocument.DocumentFileVersion));
            for (int m = 0; m < document.Models.Count; m++)
            {
                StruWalkerModel model = document.Models[m];
                XElement modelElement = new XElement("StruWalkerModel", new XAttribute("Name", model.Name ?? string.Empty));
                for (int i = 0; i < model.Entities.Count; i++)
                {
                    Entity entity = model.Entities[i];
                    XElement entityElement = new XElement("Entity", new XAttribute("Index", i), new XAttribute("ParentModelIndex", m),
                                                          new XAttribute("ParentAssemblyIndex", entity.ParentAssembly == null ? -1 : model.Assemblies.IndexOf(entity.ParentAssembly)));
                    foreach (AttributeDefinition definition in model.AttributeDefinitions)
                    {
                        object value;
                        if (!entity.Attributes.TryGetValue(definition, out value) && entity.Body != null)
                        {
                            entity.Body.Attributes.TryGetValue(definition, out value);
                        }

                        entityElement.SetAttributeValue(XmlConvert.EncodeLocalName(definition.Key ?? definition.Name), Convert.ToString(value, CultureInfo.InvariantCulture));
                    }

                    modelElement.Add(entityElement);
                }

                root.Add(modelElement);
            }

            new XDocument(root).Save(path);
        }

        /// <summary>
        /// Gives an entity or assembly the XML attributes as string attributes, each defined under its XML name and shown with
        /// spaces for underscores (Load_Number as "Load Number").
        /// </summary>
        private static void SetAttributes(AbstractModelObject item, IEnumerable<XAttribute> attributes)
        {
            foreach (XAttribute attribute in attributes)
            {
                string key = attribute.Name.LocalName;
                item.ParentModel.AddAttributeDefinition(key, typeof(string)).Name = key.Replace('_', ' ');
                item.SetAttribute(key, attribute.Value);
            }
        }
    }
}
