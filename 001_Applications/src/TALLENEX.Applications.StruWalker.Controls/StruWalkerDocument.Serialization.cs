/*
 * Reads and writes whole documents as XML. SerializeToFile turns each model into an element
 * through WriteModel, and DeserializeFromFile rebuilds each one with ReadModel and adds it to a
 * new document. Cross-references are stored as zero-based positions in the order elements are
 * written: an entity's body and parent entity, an assembly's entities and parent, and each
 * attribute value's definition. The reader therefore must create objects in that same order before
 * it resolves them. Faceted and B-rep solids go through WriteBody and ReadBody as a vertex list
 * plus polygon index lists, and JoinLoops flattens each B-rep face into one polygon. Numbers,
 * vectors and matrices pass through shared helpers that use the invariant culture.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;

namespace TALLENEX.Applications.StruWalker.Controls
{
    /// <summary>
    /// The BIMReview document file (.bswx): one XML file, <c>StruWalkerDocument</c> › <c>StruWalkerModel</c>*, each model holding
    /// its <c>AttributeDefinition</c>s, <c>Body</c>s (faceted polygons: <c>Vertices</c> "x y z …", one <c>Face</c> and
    /// <c>EdgeSection</c> index list per element), <c>Entity</c>s (body index, colour, transform), <c>Assembly</c>s (entity indices),
    /// its <c>Grid</c>, <c>Clash</c>es and <c>Annotation</c>s. Values are <c>Attribute</c> elements naming their definition by index.
    /// </summary>
    public partial class StruWalkerDocument
    {
        /// <summary>
        /// The version written in the root's DocumentFileVersion.
        /// </summary>
        public const int DocumentFileVersion = 16;

        /// <summary>
        /// Reads a document from a .bswx file; B-rep bodies are rebuilt from their faces.
        /// </summary>
        /// <param name="path">the file</param>
        /// <param name="worker">reports the progress, model by model; may be null</param>
        /// <exception cref="BswImportException">the file is XML but not a document</exception>
        public static StruWalkerDocument DeserializeFromFile(string path, BackgroundWorker worker)
        {
            // XDocument.Load throws on a missing or malformed file; only a well-formed file with
            // another root element is reported as BswImportException.
            XElement root = XDocument.Load(path).Root;
            if (root.Name != "StruWalkerDocument")
            {
                throw new BswImportException(string.Format("{0} is not a BIMReview document.", path));
            }

            // Only DocumentPath and the models are restored, so every display setting keeps the
            // default of a new document.
            StruWalkerDocument document = new StruWalkerDocument { DocumentPath = path };
            List<XElement> models = root.Elements("StruWalkerModel").ToList();
            for (int i = 0; i < models.Count; i++)
            {
                if (worker != null)
                {
                    // Progress is the share of models started, in whole percent: with 4 models it
                    // reports 0, 25, 50 and 75 before each model, then 100 below. With no models
                    // the loop never runs, so there is no division by zero.
                    worker.ReportProgress(100 * i / models.Count);
                }

                document.AddModel(ReadModel(models[i]));
            }

            if (worker != null)
            {
                worker.ReportProgress(100);
            }

            return document;
        }

        /// <summary>
        /// Writes the document to a .bswx file.
        /// </summary>
        /// <param name="path">the file</param>
        public void SerializeToFile(string path)
        {
            // The version is written, but the reader checks only the root's name.
            XElement root = new XElement("StruWalkerDocument", new XAttribute("DocumentFileVersion", DocumentFileVersion));
            root.Add(mModels.Select(WriteModel));
            new XDocument(root).Save(path);
        }

        private static XElement WriteModel(StruWalkerModel model)
        {
            // Each list is taken once so that IndexOf on it gives the position each object is
            // written at, which is the order the reader assigns indices by.
            List<AttributeDefinition> definitions = model.AttributeDefinitions.ToList();
            List<Entity> entities = model.Entities.ToList();
            // Only bodies held by an entity are written, each once however many entities share it,
            // in order of first use; a body that no entity holds is not saved.
            List<Body> bodies = entities.Select(x => x.Body).Where(x => x != null).Distinct().ToList();
            List<Assembly> assemblies = model.Assemblies.ToList();
            // A null name or identifier is written as an empty string, so it reads back as empty
            // rather than null.
            XElement element = new XElement("StruWalkerModel", new XAttribute("Name", model.Name ?? string.Empty),
                                            new XAttribute("Identifier", model.Identifier ?? string.Empty), new XAttribute("Source", model.Source),
                                            new XAttribute("Transform", FormatMatrix(model.ModelTransform)),
                                            new XAttribute("Scale", FormatVector(model.ModelScale)),
                                            new XAttribute("DataValidityUncertain", model.DataValidityUncertain));
            foreach (AttributeDefinition definition in definitions)
            {
                // The XElement constructor ignores null content, so Key is left out for user
                // definitions, and ReadModel takes a missing Key to mean a user definition. A null
                // DataType is stored as System.String.
                element.Add(new XElement("AttributeDefinition", definition.Key == null ? null : new XAttribute("Key", definition.Key),
                                         new XAttribute("Name", definition.Name ?? string.Empty),
                                         new XAttribute("Type", (definition.DataType ?? typeof(string)).FullName)));
            }

            // Bodies come before entities so that an entity's Body index counts Body elements in
            // this same order.
            element.Add(bodies.Select(x => WriteBody(x, definitions)));
            foreach (Entity entity in entities)
            {
                // DisplayColor is stored only when its ARGB value differs from InitialColor;
                // otherwise the reader does not set it. A parent outside the entity list gets
                // IndexOf's -1, which the reader turns back into no parent.
                element.Add(new XElement("Entity", entity.Body == null ? null : new XAttribute("Body", bodies.IndexOf(entity.Body)),
                                         new XAttribute("Color", entity.InitialColor.ToArgb()),
                                         entity.DisplayColor.ToArgb() == entity.InitialColor.ToArgb() ? null : new XAttribute("DisplayColor", entity.DisplayColor.ToArgb()),
                                         new XAttribute("Transform", FormatMatrix(entity.EntityTransform)),
                                         entity.InstanceID == null ? null : new XAttribute("InstanceID", entity.InstanceID),
                                         entity.ParentEntity == null ? null : new XAttribute("ParentEntity", entities.IndexOf(entity.ParentEntity)),
                                         WriteAttributes(entity.Attributes, definitions)));
            }

            foreach (Assembly assembly in assemblies)
            {
                // An assembly entity that is no longer in the model's entity list gives -1 and is
                // dropped, so an entity removed with RemoveEntity is not saved with its assembly.
                element.Add(new XElement("Assembly", new XAttribute("Entities", string.Join(" ", assembly.Entities.Select(x => entities.IndexOf(x)).Where(x => x >= 0))),
                                         assembly.ParentAssembly == null ? null : new XAttribute("ParentAssembly", assemblies.IndexOf(assembly.ParentAssembly)),
                                         assembly.InstanceID == null ? null : new XAttribute("InstanceID", assembly.InstanceID),
                                         WriteAttributes(assembly.Attributes, definitions)));
            }

            // The reader keys levels by name, so a level's name is its identity.
            element.Add(new XElement("Grid", new XAttribute("CurrentLevel", model.Grid.CurrentLevel),
                                     model.Grid.GridLevels.Select(x => new XElement("Level", new XAttribute("Name", x.Key), new XAttribute("Height", x.Value))),
                                     model.Grid.Lines.Select(x => new XElement("Line", new XAttribute("Name", x.Name ?? string.Empty),
                                                                               new XAttribute("Start", FormatVector(x.Start)), new XAttribute("End", FormatVector(x.End))))));
            // The clash type is written as its enum member name, which ReadModel parses back with
            // Enum.Parse.
            element.Add(model.Clashes.Select(x => new XElement("Clash", new XAttribute("Type", x.Type), new XAttribute("Location", FormatVector(x.Location)))));
            element.Add(model.Annotations.Select(x => new XElement("Annotation", x)));
            return element;
        }

        private static StruWalkerModel ReadModel(XElement element)
        {
            // Source is parsed first because the constructor takes it; that constructor also adds
            // the core definitions, which the loop below finds again by key instead of adding them
            // twice.
            StruWalkerModel model = new StruWalkerModel((StruWalkerModel.ModelSource)Enum.Parse(typeof(StruWalkerModel.ModelSource), (string)element.Attribute("Source")));
            model.Name = (string)element.Attribute("Name");
            model.Identifier = (string)element.Attribute("Identifier");
            model.ModelTransform = ParseMatrix((string)element.Attribute("Transform"));
            model.ModelScale = ParseVector((string)element.Attribute("Scale"));
            // The explicit bool and double casts throw when a required attribute is missing, while
            // string casts give null.
            model.DataValidityUncertain = (bool)element.Attribute("DataValidityUncertain");
            // Holds the definition of each AttributeDefinition element in file order, so an
            // Attribute's Definition index resolves by file position whichever definitions the
            // model already held.
            List<AttributeDefinition> definitions = new List<AttributeDefinition>();
            foreach (XElement definitionElement in element.Elements("AttributeDefinition"))
            {
                string key = (string)definitionElement.Attribute("Key");
                string name = (string)definitionElement.Attribute("Name");
                Type type = ResolveType((string)definitionElement.Attribute("Type"));
                // An existing keyed definition is returned and renamed to the stored name. A
                // definition without a key is always added as a new user definition, even when one
                // of the same name exists.
                AttributeDefinition definition = key == null ? model.AddUserAttributeDefinition(name, type) : model.AddAttributeDefinition(key, type);
                definition.Name = name;
                definitions.Add(definition);
            }

            // Bodies are read before entities so that an entity's Body index can be resolved
            // against this list.
            List<Body> bodies = element.Elements("Body").Select(x => ReadBody(x, model, definitions)).ToList();
            List<XElement> entityElements = element.Elements("Entity").ToList();
            foreach (XElement entityElement in entityElements)
            {
                XAttribute body = entityElement.Attribute("Body");
                // Entities are added in file order to a model that starts with none, so in the
                // parent pass below model.Entities[i] is the entity of entityElements[i].
                Entity entity = new Entity(model, body == null ? null : bodies[(int)body], ParseMatrix((string)entityElement.Attribute("Transform")),
                                           Color.FromArgb((int)entityElement.Attribute("Color")));
                if (entityElement.Attribute("DisplayColor") != null)
                {
                    entity.DisplayColor = Color.FromArgb((int)entityElement.Attribute("DisplayColor"));
                }

                entity.InstanceID = (string)entityElement.Attribute("InstanceID");
                ReadAttributes(entityElement, entity.Attributes, definitions);
                model.AddEntity(entity);
            }

            // Parents are linked in a second pass because a parent may come after its child in the
            // file. A missing ParentEntity gives a null int?, and null >= 0 is false, so that
            // entity gets no parent, just as with -1.
            for (int i = 0; i < entityElements.Count; i++)
            {
                int? parent = (int?)entityElements[i].Attribute("ParentEntity");
                model.Entities[i].ParentEntity = parent >= 0 ? model.Entities[parent.Value] : null;
            }

            List<XElement> assemblyElements = element.Elements("Assembly").ToList();
            foreach (XElement assemblyElement in assemblyElements)
            {
                Assembly assembly = new Assembly(model);
                assembly.InstanceID = (string)assemblyElement.Attribute("InstanceID");
                // The indices point into model.Entities, which was filled above in file order.
                foreach (int index in ParseIndices((string)assemblyElement.Attribute("Entities")))
                {
                    assembly.AddEntity(model.Entities[index]);
                }

                ReadAttributes(assemblyElement, assembly.Attributes, definitions);
                model.AddAssembly(assembly);
            }

            // As with entities, parents are set only after every assembly exists.
            for (int i = 0; i < assemblyElements.Count; i++)
            {
                int? parent = (int?)assemblyElements[i].Attribute("ParentAssembly");
                model.Assemblies[i].ParentAssembly = parent >= 0 ? model.Assemblies[parent.Value] : null;
            }

            XElement grid = element.Element("Grid");
            // Without a Grid element the model keeps the empty grid it was created with.
            if (grid != null)
            {
                model.Grid.CurrentLevel = (double)grid.Attribute("CurrentLevel");
                foreach (XElement level in grid.Elements("Level"))
                {
                    // Assigning through the indexer means that a level name repeated in the file
                    // keeps its last height.
                    model.Grid.GridLevels[(string)level.Attribute("Name")] = (double)level.Attribute("Height");
                }

                foreach (XElement line in grid.Elements("Line"))
                {
                    model.Grid.AddGridLine((string)line.Attribute("Name"), ParseVector((string)line.Attribute("Start")), ParseVector((string)line.Attribute("End")));
                }
            }

            foreach (XElement clash in element.Elements("Clash"))
            {
                model.Clashes.Add(new StruWalkerClash((StruWalkerClash.ClashType)Enum.Parse(typeof(StruWalkerClash.ClashType), (string)clash.Attribute("Type")),
                                                      ParseVector((string)clash.Attribute("Location"))));
            }

            model.Annotations.AddRange(element.Elements("Annotation").Select(x => x.Value));
            return model;
        }

        /// <summary>
        /// Writes a body: a faceted solid as it is (marked Faceted), a B-rep as one polygon per face over its distinct vertex
        /// positions (adding zero makes -0 and 0 one key), in which each inner loop is joined to the outer one by an edge run both ways.
        /// </summary>
        private static XElement WriteBody(Body body, List<AttributeDefinition> definitions)
        {
            // Closed and Sides are always written because ReadBody casts both without a fallback.
            XElement element = new XElement("Body", new XAttribute("Closed", body.ClosedSolid), new XAttribute("Sides", body.Sides),
                                            WriteAttributes(body.Attributes, definitions));
            FacetedSolid faceted = body.SourceSolid as FacetedSolid;
            // A compressed B-rep is expanded first, so the file holds its faces as plain polygons.
            BrepSolid brep = body.SourceSolid is CompressedBrepSolid ? ((CompressedBrepSolid)body.SourceSolid).ExtractBrepSolid(0) : body.SourceSolid as BrepSolid;
            if (faceted != null)
            {
                element.Add(new XAttribute("Faceted", true));
            }
            else if (brep != null)
            {
                // Each distinct position takes the index of its place in positions, and the
                // dictionary maps each coedge's start position back to it, so vertices at one
                // position share one index.
                List<Vector3> positions = brep.VertexList.Select(x => x.Position + Vector3.Zero).Distinct().ToList();
                Dictionary<Vector3, int> indices = Enumerable.Range(0, positions.Count).ToDictionary(i => positions[i]);
                // Each face's loops become lists of coedge start-vertex indices, first loop first,
                // and JoinLoops merges them into one polygon; faces with no loops are left out.
                // The result is written like a native faceted solid but without the Faceted flag.
                faceted = new FacetedSolid(positions, brep.FaceList.Where(x => x.LoopList.Count > 0)
                                                          .Select(x => JoinLoops(x.LoopList.Select(loop => loop.CoedgeList.Select(c => indices[c.StartVertex.Position + Vector3.Zero]).ToList()).ToList(), positions))
                                                          .ToList());
            }

            // A solid that is neither faceted nor B-rep writes no Vertices, and ReadBody then
            // gives that body a null solid.
            if (faceted != null)
            {
                // Vertices are flattened to x y z triples in one string; each face and edge
                // section becomes one element of space-separated vertex indices.
                element.Add(new XElement("Vertices", FormatNumbers(faceted.Vertices.SelectMany(x => new[] { x.X, x.Y, x.Z }))));
                element.Add(faceted.Faces.Select(x => new XElement("Face", string.Join(" ", x))));
                element.Add(faceted.EdgeSections.Select(x => new XElement("EdgeSection", string.Join(" ", x))));
            }

            return element;
        }

        private static Body ReadBody(XElement element, StruWalkerModel model, List<AttributeDefinition> definitions)
        {
            ISolid solid = null;
            XElement vertices = element.Element("Vertices");
            if (vertices != null)
            {
                // Numbers are taken three at a time, and a count not divisible by three drops the
                // leftover numbers: seven numbers give two vertices.
                double[] numbers = ParseNumbers(vertices.Value);
                FacetedSolid faceted = new FacetedSolid(Enumerable.Range(0, numbers.Length / 3).Select(i => new Vector3(numbers[3 * i], numbers[3 * i + 1], numbers[3 * i + 2])).ToList(),
                                                        element.Elements("Face").Select(x => ParseIndices(x.Value)).ToList(),
                                                        element.Elements("EdgeSection").Select(x => ParseIndices(x.Value)).ToList());
                // A missing Faceted attribute casts to null, which is not true, so every body
                // without the flag goes through the conversion.
                solid = (bool?)element.Attribute("Faceted") == true ? faceted : faceted.ConvertToBrepSolid(FacetedSolid.StitchAction.Default);
            }

            // A body with no Vertices element is created with a null solid.
            Body body = new Body(model, solid, (bool)element.Attribute("Closed"), (Sides)Enum.Parse(typeof(Sides), (string)element.Attribute("Sides")));
            ReadAttributes(element, body.Attributes, definitions);
            return body;
        }

        /// <summary>
        /// Joins a face's inner loops (they run against the outer one) to its outer loop, each at its pair of closest positions.
        /// </summary>
        private static List<int> JoinLoops(List<List<int>> loops, List<Vector3> positions)
        {
            // The first loop is the outer boundary. Polygon grows as each hole is spliced in, so a
            // later hole may bridge to vertices of an earlier one.
            List<int> polygon = loops[0];
            foreach (List<int> hole in loops.Skip(1).Where(x => x.Count > 0))
            {
                // The search starts at pair (0, 0) and compares every vertex pair, so its cost is
                // the product of the two loop sizes; strict less-than keeps the first of equally
                // close pairs.
                int outer = 0;
                int inner = 0;
                for (int i = 0; i < polygon.Count; i++)
                {
                    for (int j = 0; j < hole.Count; j++)
                    {
                        if (positions[polygon[i]].DistanceToPoint(positions[hole[j]]) < positions[polygon[outer]].DistanceToPoint(positions[hole[inner]]))
                        {
                            outer = i;
                            inner = j;
                        }
                    }
                }

                // The splice walks the outer loop up to outer, goes around the whole hole from
                // inner back to inner, returns to outer and carries on. Example: polygon
                // [0,1,2,3], hole [4,5,6], outer 1, inner 2 gives [0,1,6,4,5,6,1,2,3]. Vertices 1
                // and 6 each appear twice, joined by the bridge edge in both directions, and the
                // length grows by the hole's size plus two.
                polygon = polygon.Take(outer + 1).Concat(hole.Skip(inner)).Concat(hole.Take(inner + 1)).Concat(polygon.Skip(outer)).ToList();
            }

            return polygon;
        }

        private static IEnumerable<XElement> WriteAttributes(AttributeCollection attributes, List<AttributeDefinition> definitions)
        {
            foreach (KeyValuePair<AttributeDefinition, object> attribute in attributes)
            {
                // A value whose definition is not in the model's list is skipped, since no index
                // could name that definition.
                int index = definitions.IndexOf(attribute.Key);
                if (index < 0)
                {
                    continue;
                }

                XElement element = new XElement("Attribute", new XAttribute("Definition", index));
                // File lists are stored as File children with no Value. A null value writes an
                // element with only Definition, which reads back as null.
                if (attribute.Value is FileListAttribute)
                {
                    element.Add(((FileListAttribute)attribute.Value).Select(x => new XElement("File", x)));
                }
                else if (attribute.Value != null)
                {
                    // The runtime type is stored only when it differs from the definition's, so
                    // that a value of another type is converted back to its own type.
                    if (attribute.Value.GetType() != attribute.Key.DataType)
                    {
                        element.Add(new XAttribute("Type", attribute.Value.GetType().FullName));
                    }

                    // Vector3 uses the shared number format because ReadAttributes parses it with
                    // ParseVector and not with a converter.
                    element.Add(new XAttribute("Value", attribute.Value is Vector3 ? FormatVector((Vector3)attribute.Value)
                                                                                  : TypeDescriptor.GetConverter(attribute.Value).ConvertToInvariantString(attribute.Value)));
                }

                // The method is lazy, and the XElement constructor enumerates it while it builds
                // the element.
                yield return element;
            }
        }

        private static void ReadAttributes(XElement element, AttributeCollection attributes, List<AttributeDefinition> definitions)
        {
            foreach (XElement attribute in element.Elements("Attribute"))
            {
                // The index refers to the file-order definitions list that ReadModel built.
                AttributeDefinition definition = definitions[(int)attribute.Attribute("Definition")];
                Type type = attribute.Attribute("Type") == null ? definition.DataType : ResolveType((string)attribute.Attribute("Type"));
                string text = (string)attribute.Attribute("Value");
                object value = null;
                if (type == typeof(FileListAttribute))
                {
                    FileListAttribute files = new FileListAttribute();
                    files.AddRange(attribute.Elements("File").Select(x => x.Value));
                    value = files;
                }
                else if (text != null && type == typeof(Vector3))
                {
                    value = ParseVector(text);
                }
                else if (text != null)
                {
                    TypeConverter converter = TypeDescriptor.GetConverter(type);
                    // If a type's converter cannot parse strings, the value keeps the raw text. A
                    // missing Value leaves the value null, and the attribute is still added with
                    // null.
                    value = converter.CanConvertFrom(typeof(string)) ? converter.ConvertFromInvariantString(text) : text;
                }

                attributes.Add(definition, value);
            }
        }

        /// <summary>
        /// The type of a full name, looked for in every loaded assembly; string when none has it.
        /// </summary>
        private static Type ResolveType(string name)
        {
            // Type.GetType with a name that has no assembly qualification searches only the
            // calling assembly and mscorlib, so the other loaded assemblies are searched next.
            return Type.GetType(name) ?? AppDomain.CurrentDomain.GetAssemblies().Select(x => x.GetType(name)).FirstOrDefault(x => x != null) ?? typeof(string);
        }

        private static string FormatMatrix(Matrix4 matrix)
        {
            // Sixteen numbers are written: the first three columns, four components each, then the
            // translation's x, y and z and M44, the order ParseMatrix reads them in.
            Vector4[] columns = { matrix.Column1, matrix.Column2, matrix.Column3 };
            return FormatNumbers(columns.SelectMany(x => new[] { x.X, x.Y, x.Z, x.W })
                                        .Concat(new[] { matrix.Translation.X, matrix.Translation.Y, matrix.Translation.Z, matrix.M44 }));
        }

        private static Matrix4 ParseMatrix(string text)
        {
            double[] n = ParseNumbers(text);
            // Fewer than sixteen numbers throw IndexOutOfRangeException; extra numbers are
            // ignored.
            return new Matrix4
            {
                Column1 = new Vector4(n[0], n[1], n[2], n[3]),
                Column2 = new Vector4(n[4], n[5], n[6], n[7]),
                Column3 = new Vector4(n[8], n[9], n[10], n[11]),
                Translation = new Vector3(n[12], n[13], n[14]),
                M44 = n[15]
            };
        }

        private static string FormatVector(Vector3 vector)
        {
            return FormatNumbers(new[] { vector.X, vector.Y, vector.Z });
        }

        private static Vector3 ParseVector(string text)
        {
            return new Vector3(ParseNumbers(text));
        }

        private static string FormatNumbers(IEnumerable<double> numbers)
        {
            // The round-trip R format lets each double parse back to the same value, and the
            // invariant culture keeps the point as the decimal separator in any locale.
            return string.Join(" ", numbers.Select(x => x.ToString("R", CultureInfo.InvariantCulture)));
        }

        private static double[] ParseNumbers(string text)
        {
            // A null separator array splits on whitespace, and dropping empty entries lets runs of
            // spaces or line breaks through.
            return text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Select(x => double.Parse(x, CultureInfo.InvariantCulture)).ToArray();
        }

        private static List<int> ParseIndices(string text)
        {
            // An empty or blank string gives an empty list, as for an assembly with no entities.
            return text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Select(x => int.Parse(x, CultureInfo.InvariantCulture)).ToList();
        }
    }
}
