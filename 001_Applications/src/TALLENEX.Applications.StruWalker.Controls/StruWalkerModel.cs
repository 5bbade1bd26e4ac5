using System;
using System.Collections.Generic;
using System.Linq;
using TALLENEX.Applications.StruWalker.Controls.Profiles;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;

namespace TALLENEX.Applications.StruWalker.Controls
{
    /// <summary>
    /// One imported model: its attribute definitions, entities, assemblies, grid, clashes, annotations, drawings and CAM files.
    /// </summary>
    public class StruWalkerModel
    {
        /// <summary>
        /// Where a model came from.
        /// </summary>
        public enum ModelSource
        {
            /// <summary>A StruCad file, or a file written for this program.</summary>
            Local,
            /// <summary>An IFC file.</summary>
            IFC,
            /// <summary>An ACIS (.sat) file.</summary>
            ACIS,
            /// <summary>A VRML file.</summary>
            Vrml,
            /// <summary>An MBS XML file.</summary>
            MbsXml,
            /// <summary>A Bocad XML file and its IFC file.</summary>
            BOCAD,
            /// <summary>An SDS/2 data transfer file and its IFC file.</summary>
            SDSIIDataTransfer,
            /// <summary>A Graitec GTC file.</summary>
            GraitecGTC,
            /// <summary>A DWG file.</summary>
            OpenDWG,
            /// <summary>An i-model.</summary>
            IModel
        }

        private readonly List<AttributeDefinition> mAttributeDefinitions = new List<AttributeDefinition>();
        private readonly List<Entity> mEntities = new List<Entity>();
        private readonly List<Assembly> mAssemblies = new List<Assembly>();
        private readonly Dictionary<string, SectionProfile> mProfiles = new Dictionary<string, SectionProfile>();

        /// <summary>
        /// Creates an empty model holding only the core attribute definitions (<see cref="AbstractModelObject.CoreAttribute"/>).
        /// </summary>
        /// <param name="source">where it came from</param>
        public StruWalkerModel(ModelSource source)
        {
            Source = source;
            Identifier = string.Empty;
            ModelTransform = Matrix4.Identity;
            ModelScale = Vector3.One;
            AddAttributeDefinition("Model", typeof(string));
            AddAttributeDefinition("FileAttachments", typeof(FileListAttribute));
            AddAttributeDefinition("LinkAttachments", typeof(FileListAttribute));
        }

        /// <summary>The name.</summary>
        public string Name { get; set; }

        /// <summary>The unique identifier; empty until the importer gives one.</summary>
        public string Identifier { get; set; }

        /// <summary>Where the model came from.</summary>
        public ModelSource Source { get; set; }

        /// <summary>Where the model stands in the document; entities are in millimetres once it is applied.</summary>
        public Matrix4 ModelTransform { get; set; }

        /// <summary>The scale from the file's units to millimetres, per axis.</summary>
        public Vector3 ModelScale { get; set; }

        /// <summary>Whether the data read may be incomplete or approximate.</summary>
        public bool DataValidityUncertain { get; set; }

        /// <summary>The attribute definitions, in display order.</summary>
        public IList<AttributeDefinition> AttributeDefinitions
        {
            get { return mAttributeDefinitions.AsReadOnly(); }
        }

        /// <summary>The entities.</summary>
        public IList<Entity> Entities
        {
            get { return mEntities.AsReadOnly(); }
        }

        /// <summary>The assemblies.</summary>
        public IList<Assembly> Assemblies
        {
            get { return mAssemblies.AsReadOnly(); }
        }

        /// <summary>The section profiles the model's members use, by name.</summary>
        public IEnumerable<SectionProfile> Profiles
        {
            get { return mProfiles.Values; }
        }

        /// <summary>The grid.</summary>
        public StruWalkerGrid Grid { get; } = new StruWalkerGrid();

        /// <summary>The clashes found between entities.</summary>
        public List<StruWalkerClash> Clashes { get; } = new List<StruWalkerClash>();

        /// <summary>The text notes of the model.</summary>
        public List<string> Annotations { get; } = new List<string>();

        /// <summary>The drawings of the model.</summary>
        public DrawingsContainer DrawingsContainer { get; } = new DrawingsContainer();

        /// <summary>The CAM (NC) files of the model's parts.</summary>
        public CamFileContainer CamFileContainer { get; } = new CamFileContainer();

        /// <summary>
        /// The box around every placed solid, in model coordinates; an undefined box for a model with no solid.
        /// </summary>
        public Box BoundingBox
        {
            get
            {
                List<Vector3> points = new List<Vector3>();
                foreach (Entity entity in mEntities)
                {
                    ISolid solid = entity.Body == null ? null : entity.Body.SourceSolid;
                    IEnumerable<Vector3> vertices = Enumerable.Empty<Vector3>();
                    if (solid is BrepSolid)
                    {
                        vertices = ((BrepSolid)solid).VertexList.Select(x => x.Position);
                    }
                    else if (solid is FacetedSolid)
                    {
                        vertices = ((FacetedSolid)solid).Vertices;
                    }

                    points.AddRange(vertices.Select(x => entity.EntityTransform * x));
                }

                if (points.Count == 0)
                {
                    return new Box();
                }

                return new Box(new Vector3(points.Min(p => p.X), points.Min(p => p.Y), points.Min(p => p.Z)),
                               new Vector3(points.Max(p => p.X), points.Max(p => p.Y), points.Max(p => p.Z)));
            }
        }

        /// <summary>
        /// Adds the definition of an attribute, or returns the one with that key if there is one.
        /// </summary>
        /// <param name="key">the key, which is also the name until it is localised</param>
        /// <param name="dataType">the type of the values</param>
        public AttributeDefinition AddAttributeDefinition(string key, Type dataType)
        {
            return InsertAttributeDefinition(mAttributeDefinitions.Count, key, dataType, false);
        }

        /// <summary>
        /// Adds the definition of a user attribute, known by its name; it has no key.
        /// </summary>
        /// <param name="name">the name</param>
        /// <param name="dataType">the type of the values</param>
        public AttributeDefinition AddUserAttributeDefinition(string name, Type dataType)
        {
            return InsertAttributeDefinition(mAttributeDefinitions.Count, name, dataType, true);
        }

        /// <summary>
        /// Inserts the definition of an attribute at a place in the display order, or returns the one with that key if there is one.
        /// </summary>
        /// <param name="index">the place; past the end adds it at the end</param>
        /// <param name="key">the key, or the name of a user attribute</param>
        /// <param name="dataType">the type of the values</param>
        /// <param name="userAttribute">whether it is a user attribute, which has no key</param>
        public AttributeDefinition InsertAttributeDefinition(int index, string key, Type dataType, bool userAttribute)
        {
            AttributeDefinition definition = userAttribute ? null : GetAttributeDefinition(key);
            if (definition == null)
            {
                definition = new AttributeDefinition(userAttribute ? null : key, key, dataType);
                mAttributeDefinitions.Insert(Math.Min(index, mAttributeDefinitions.Count), definition);
            }

            return definition;
        }

        /// <summary>
        /// The definition with the key, or null.
        /// </summary>
        /// <param name="key">the key</param>
        public AttributeDefinition GetAttributeDefinition(string key)
        {
            return key == null ? null : mAttributeDefinitions.FirstOrDefault(x => x.Key == key);
        }

        /// <summary>
        /// The first definition with the name, or null.
        /// </summary>
        /// <param name="name">the name</param>
        public AttributeDefinition GetAttributeDefinitionByName(string name)
        {
            return mAttributeDefinitions.FirstOrDefault(x => x.Name == name);
        }

        /// <summary>
        /// Removes a definition and every value of it.
        /// </summary>
        /// <param name="definition">the definition</param>
        public void DeleteAttributeDefinition(AttributeDefinition definition)
        {
            mAttributeDefinitions.Remove(definition);
            foreach (Entity entity in mEntities)
            {
                entity.Attributes.Remove(definition);
                if (entity.Body != null)
                {
                    entity.Body.Attributes.Remove(definition);
                }
            }

            foreach (Assembly assembly in mAssemblies)
            {
                assembly.Attributes.Remove(definition);
            }
        }

        /// <summary>
        /// Adds an entity.
        /// </summary>
        /// <param name="entity">the entity</param>
        public void AddEntity(Entity entity)
        {
            mEntities.Add(entity);
        }

        /// <summary>
        /// Removes an entity; its assembly, if any, keeps it.
        /// </summary>
        /// <param name="entity">the entity</param>
        public void RemoveEntity(Entity entity)
        {
            mEntities.Remove(entity);
        }

        /// <summary>
        /// Removes entities.
        /// </summary>
        /// <param name="entities">the entities</param>
        public void RemoveEntities(IEnumerable<Entity> entities)
        {
            foreach (Entity entity in entities.ToList())
            {
                RemoveEntity(entity);
            }
        }

        /// <summary>
        /// Adds an assembly.
        /// </summary>
        /// <param name="assembly">the assembly</param>
        public void AddAssembly(Assembly assembly)
        {
            mAssemblies.Add(assembly);
        }

        /// <summary>
        /// Starts a batch of changes to the model. The model raises no change notices and no view redraws it here,
        /// so nothing waits for the end of the batch.
        /// </summary>
        public void BeginModelUpdate()
        {
        }

        /// <summary>
        /// Ends a batch of changes started by <see cref="BeginModelUpdate"/>.
        /// </summary>
        public void EndModelUpdate()
        {
        }

        /// <summary>
        /// Adds a section profile, replacing the one of the same name.
        /// </summary>
        /// <param name="profile">the profile</param>
        public void AddProfile(SectionProfile profile)
        {
            mProfiles[profile.Name] = profile;
        }
    }
}
