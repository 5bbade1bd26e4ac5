/*
 * Converts a GTC package into a StruWalkerDocument that holds one StruWalkerModel. LoadDocument
 * extracts the package into a cache folder under common application data and reads the extracted
 * XML into an IGREXModel. It then walks the model's objects twice. The first pass turns members,
 * surfaces, rebars, grids and special parts into entities built from cached .sat geometry, and
 * groups steel members into assemblies keyed by main part ID. The second pass adds bolt patterns
 * and welds and attaches them to those assemblies. Assemblies are added to the model only after
 * both passes, and their lengths, areas, volumes and weights are then rolled up from their
 * entities.
 */
using System.IO;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using TALLENEX.Applications.StruWalker.Controls.Importers;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using TALLENEX.Shared.Utility;
using GraitecModelExchange;
using TALLENEX.Applications.StruWalker.Controls;

namespace TALLENEX.Applications.StruWalker.Controls
{
    /// <summary>
    /// This class Imports Graitec(GTC model) model.
    /// </summary>
    class GraitecImport : BaseImport
    {
        #region Constructors
        /// <summary>
        /// Constructor for the Graitec importer
        /// </summary>
        /// <param name="importToExistingDocument">Flag to import documents to existing documents.</param>
        public GraitecImport(bool importToExistingDocument)
            : base(importToExistingDocument)
        {
        }

        /// <summary>
        /// Passes useAlternateImportHandling on to BaseImport together with the existing-document
        /// flag. How that flag changes the import is decided in the base class, not here.
        /// </summary>
        public GraitecImport(bool importToExistingDocument, bool useAlternateImportHandling)
            : base(importToExistingDocument, useAlternateImportHandling)
        {
        }

        #endregion

        /// <summary>
        /// Holds the placement, solid and colour recorded for the first bolt seen with a given
        /// BoltSet. Bolt patterns of that set can then clone the solid instead of reading .sat
        /// files again. Values are fixed at construction and are exposed only through read-only
        /// properties.
        /// </summary>
        private struct BoltDetails
        {
            private Matrix4 transform;
            private BrepSolid solid;
            private Color colour;
            public BoltDetails(Matrix4 transform, BrepSolid solid, Color colour)
            {
                this.transform = transform;
                this.solid = solid;
                this.colour = colour;
            }

            public Matrix4 Transform
            {
                get { return transform; }
            }

            public BrepSolid Model
            {
                get { return solid; }
            }

            public Color ModelColour
            {
                get { return colour; }
            }
        }

        /// <summary>
        /// Keyed by BoltSet. ProcessGraitecBolt fills it and ProcessGraitecBoltPattern reads it, so
        /// a pattern finds its geometry only if a bolt of the same set was processed first. It is
        /// recreated at the start of every LoadDocument call.
        /// </summary>
        private Dictionary<string, BoltDetails> boltslist;
        private Dictionary<string, GridLine> gridlines;
        #region Private Members
        private int mFileVersion = 1;
        /// <summary>
        /// Path of the package being imported. AsynchronousReadGtcFile sets it, and LoadDocument
        /// rewrites it with forward slashes before passing it to the bolt and weld methods as their
        /// package path.
        /// </summary>
        private string mFileName = string.Empty;
        /// <summary>
        /// Replaced on every load. It holds only the single imported model.
        /// </summary>
        private StruWalkerDocument _document;
        /// <summary>
        /// Maps a main part ID to the Assembly that groups every steel member reporting that main
        /// part. Bolt patterns and welds also look up their connected object IDs here. It is
        /// created once with the importer rather than per load, so its entries persist if
        /// LoadDocument runs again on the same instance.
        /// </summary>
        private Dictionary<int, Assembly> mGraitecIdAssemblyMap = new Dictionary<int, Assembly>();
        private Dictionary<int, Entity> mGraitecIdEntityMap = new Dictionary<int, Entity>();
        /// <summary>
        /// Cache of loaded .sat importers keyed by path with forward slashes, so a file referenced
        /// by several elements is parsed only once per load. Only valid models are stored.
        /// </summary>
        private Dictionary<string, ACISModelImporter> LoadedModels;
        /// <summary>
        /// Diamond solid built once per load. Every weld entity uses this same instance as its body
        /// geometry.
        /// </summary>
        private BrepSolid DiamondWeldModel;
        #endregion
        /// <summary>
        /// Loads Graitec GTC file and convert its contents to a BIMReview document.
        /// </summary>
        /// <returns>The converted Graitec document.</returns>
        protected override StruWalkerDocument LoadDocument()
        {
            // The exchange model is created through Activator from GREXModelClass and is used only
            // through the IGREXModel interface.
            IGREXModel model = Activator.CreateInstance(typeof(GREXModelClass)) as IGREXModel;
            // Per-load caches are recreated here, before any element is processed, because every
            // Process method reads or writes them.
            boltslist = new Dictionary<string, BoltDetails>();
            gridlines = new Dictionary<string, GridLine>();
            LoadedModels = new Dictionary<string, ACISModelImporter>();
            DiamondWeldModel = CreateDiamondBrep();
            
            // Makes sure the cache folder exists. Each process method rebuilds this same path and
            // looks beneath it for extracted element folders.
            if (!Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "BrivoRix Ltd", "BIMReview", "Graitec" + Path.DirectorySeparatorChar)))
            {
                Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "BrivoRix Ltd", "BIMReview", "Graitec" + Path.DirectorySeparatorChar));
            }

            string outputdir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "BrivoRix Ltd", "BIMReview", "Graitec" + Path.DirectorySeparatorChar);

            GTCToGTCX loadXmlFile = new GTCToGTCX();
            string xmlfilename;
            // ExtractGTCFile extracts the package's XML description and reports its location in
            // xmlfilename. The file is then copied to the fixed name gtcx.xml in the cache folder.
            loadXmlFile.ExtractGTCFile(mFileName, out xmlfilename);
            // A gtcx.xml left by an earlier load must be removed before File.Copy, which does not
            // overwrite. If the first delete fails, the attributes are reset to Normal, clearing
            // for example a read-only flag, and the delete is tried again. A second failure is
            // ignored, and File.Copy then throws because the target still exists.
            if (File.Exists(outputdir + "gtcx.xml"))
            {
                try
                {
                    File.Delete(outputdir + "gtcx.xml");
                }
                catch
                {
                    try
                    {
                        File.SetAttributes(outputdir + "gtcx.xml", FileAttributes.Normal);
                        File.Delete(outputdir + "gtcx.xml");
                    }
                    catch
                    {
                      
                    }
                }
            }
            File.Copy(xmlfilename, outputdir + "gtcx.xml");
            // From here on the model reads the cached copy, not the path that ExtractGTCFile
            // returned.
            xmlfilename = outputdir + "gtcx.xml";
           
            model.ReadFromFile(xmlfilename);

            // Unpacks the whole package into the cache folder. This must finish before the element
            // loops below, which look for .sat files in subfolders named by each element's
            // external references.
            loadXmlFile.ExtractWholePackage(mFileName, outputdir);

            loadXmlFile = null;
            // The new model is tagged as coming from a GTC source. All entities, assemblies and
            // grid lines below are added to it.
            StruWalkerModel importModel = new StruWalkerModel(StruWalkerModel.ModelSource.GraitecGTC);

            // Separators are normalised so the name is the last path segment whichever separator
            // was used. For example, C:\jobs\Tower.gtcx gives the name Tower.
            mFileName = mFileName.Replace(@"\", @"/");
            string[] s = mFileName.Split('/');

            importModel.Name = s[s.Length - 1].Replace(".gtcx", "");
            // The model gets a new GUID as its identifier only when it does not already have one.
            if (string.IsNullOrEmpty(importModel.Identifier))
            {
                importModel.Identifier = Guid.NewGuid().ToString();
            }

            importModel.ModelTransform *= Matrix4.ScaleMatrix(1);

            // Attribute keys and their value types are registered on the model before any entity
            // or assembly sets a value under them.
            CreateAttributeDefinitions(importModel);
            // Objects comes back as an object array. Each element is matched against the exchange
            // interfaces by a type test, and the first matching branch handles it.
            object[] objects = (object[])model.Objects;

            // The first pass handles members, surfaces, rebars, grids and special parts. It must
            // run before the bolt and weld pass, because that pass attaches entities to assemblies
            // that only this pass creates. Objects of other types are skipped here and not
            // counted.
            BackgroundWorker.ReportProgress(0);
            int count = 0;
            foreach (object graitecElement in objects)
            {
                if (graitecElement is IGREXLine)
                {
                    ProcessGraitecLinearElement(importModel, graitecElement as IGREXLine);
                    count++;
                }
                else if (graitecElement is IGREXSurface)
                {
                    ProcessGraitecSurfaceElement(importModel, graitecElement as IGREXSurface);
                    count++;
                }
                else if (graitecElement is IGREXRebar)
                {
                    ProcessGraitecRebarElement(importModel, graitecElement as IGREXRebar);
                    count++;
                }
                else if (graitecElement is IGREXGrid)
                {
                    ProcessGraitecGrid(importModel, graitecElement as IGREXGrid);
                    count++;
                }
                else if (graitecElement is IGREXSpecialPart)
                {
                    ProcessGraitecSpecialPart(importModel, graitecElement as IGREXSpecialPart);
                    count++;
                }
                // Progress is the share of counted objects. For example, 50 handled out of 200
                // objects reports (100 / 200) * 50 = 25.
                BackgroundWorker.ReportProgress((int)((100.0f / (float)objects.Length) * (float)count));
            }

            // The second pass handles bolts, bolt patterns, welds and weld preparations, gated by
            // the inherited mExcludeBolts and mExcludeWelds flags. Bolts and patterns share this
            // one loop, so a pattern gets geometry only if a bolt with its BoltSet comes earlier
            // in the object array. The count carries on from the first pass.
            foreach (object graitecElement in objects)
            {
                if (!mExcludeBolts)
                {
                    if (graitecElement is IGREXBolt)
                    {
                        ProcessGraitecBolt(importModel, graitecElement as IGREXBolt, mFileName);
                        count++;
                    }
                    else if (graitecElement is IGREXBoltPattern)
                    {
                        ProcessGraitecBoltPattern(importModel, graitecElement as IGREXBoltPattern, mFileName);
                        count++;
                    }
                }
                if (!mExcludeWelds)
                {
                    if (graitecElement is IGREXWeld)
                    {
                        ProcessGraitecWeld(importModel, graitecElement as IGREXWeld, mFileName);
                        count++;
                    }
                    else if (graitecElement is IGREXWeldPreparation)
                    {
                       ProcessGraitecWeldPreperation(importModel, graitecElement as IGREXWeldPreparation, mFileName);
                        count++;
                    }
                }
                 BackgroundWorker.ReportProgress((int)((100.0f / (float)objects.Length) * (float)count));
            }
            // Assemblies are added to the model only after both passes, so each one already holds
            // its members, bolt patterns and welds.
            foreach (Assembly mappedAssembly in mGraitecIdAssemblyMap.Values)
            {
                importModel.AddAssembly(mappedAssembly);
            }

            // Each assembly's totals are rolled up now that its entity list is complete.
            foreach (Assembly assembly in importModel.Assemblies)
            {
                UpdateAssemblyAttributes(assembly);
            }

            BackgroundWorker.ReportProgress(100);

            _document = new StruWalkerDocument();
            _document.AddModel(importModel);
            return _document;
        }

        /// <summary>
        /// Derives assembly-level values from the assembly's entities. Length becomes the longest
        /// entity length, while area, volume, weight and net weight are sums. For example, members
        /// of 3000 mm and 4500 mm weighing 80 kg and 120 kg give a Length of 4500 mm and a Weight
        /// of 200 kg. An entity that lacks an attribute adds nothing to that total, so an empty
        /// assembly gets a default Length and zero sums.
        /// </summary>
        private void UpdateAssemblyAttributes(Assembly assembly)
        {
            // maxLength starts as a default Length and is replaced only when an entity's length in
            // millimetres is strictly greater. When two entities have equal lengths, the first one
            // seen is kept.
            Length maxLength = new Length();
            double totalArea = 0, totalVolume = 0, totalWeight = 0, totalNetWeight = 0;
            foreach (Entity entity in assembly.Entities)
            {
                Length length;
                // GetAttribute reports success only when the entity carries the key. Bolt patterns
                // and welds have no Area or Volume, for example, so they are skipped for those
                // sums.
                if (entity.GetAttribute(LengthAttributeKey, out length))
                {
                    if (length.Millimeters > maxLength.Millimeters)
                    {
                        maxLength = length;
                    }
                }
                Area area;
                if (entity.GetAttribute(AreaAttributeKey, out area))
                {
                    totalArea += area.MillimetersSquared;
                }
                Volume volume;
                if (entity.GetAttribute(VolumeAttributeKey, out volume))
                {
                    totalVolume += volume.MillimetersCubed;
                }
                Mass mass;
                if (entity.GetAttribute(WeightAttributeKey, out mass))
                {
                    totalWeight += mass.Kilograms;
                }
                // The mass variable is reused for net weight. Each GetAttribute call overwrites it
                // before it is read.
                if (entity.GetAttribute(NetWeightAttributeKey, out mass))
                {
                    totalNetWeight += mass.Kilograms;
                }
            }
            // Totals are summed as doubles in millimetre-based units and cast back to the unit
            // types. This matches what ApplyAttributes writes, so assembly and entity values use
            // the same scale.
            assembly.SetAttribute(LengthAttributeKey, maxLength);
            assembly.SetAttribute(AreaAttributeKey, (Area)totalArea);
            assembly.SetAttribute(VolumeAttributeKey, (Volume)totalVolume);
            assembly.SetAttribute(WeightAttributeKey, (Mass)totalWeight);
            assembly.SetAttribute(NetWeightAttributeKey, (Mass)totalNetWeight);
        }

        /// <summary>
        /// Registers each attribute key with the type of value stored under it. One list serves
        /// both entities and assemblies. It includes the approval, carrier, load, shipping and
        /// galvanizing keys, which in this class are set only on assemblies.
        /// </summary>
        private void CreateAttributeDefinitions(StruWalkerModel model)
        {
            model.AddAttributeDefinition(IdentifierAttributeKey, typeof(int));
            model.AddAttributeDefinition(NumberAttributeKey, typeof(int));
            model.AddAttributeDefinition(NameAttributeKey, typeof(string));
            model.AddAttributeDefinition(RoleAttributeKey, typeof(string));
            model.AddAttributeDefinition(MarkAttributeKey, typeof(string));
            model.AddAttributeDefinition(CoatingAttributeKey, typeof(string));
            model.AddAttributeDefinition(MaterialAttributeKey, typeof(string));
            model.AddAttributeDefinition(MaterialTypeAttributeKey, typeof(string));
            model.AddAttributeDefinition(MaterialDensityAttributeKey, typeof(int));
            model.AddAttributeDefinition(StandardAttributeKey, typeof(string));
            model.AddAttributeDefinition(ClassAttributeKey, typeof(string));
            model.AddAttributeDefinition(ProfileAttributeKey, typeof(string));
            model.AddAttributeDefinition(PhaseAttributeKey, typeof(string));
            model.AddAttributeDefinition(MainPartAttributeKey, typeof(bool));
            model.AddAttributeDefinition(LengthAttributeKey, typeof(Length));
            model.AddAttributeDefinition(WidthAttributeKey, typeof(Length));
            model.AddAttributeDefinition(HeightAttributeKey, typeof(Length));
            model.AddAttributeDefinition(CentreOfGravityAttributeKey, typeof(Vector3));
            model.AddAttributeDefinition(AreaAttributeKey, typeof(Area));
            model.AddAttributeDefinition(VolumeAttributeKey, typeof(Volume));
            model.AddAttributeDefinition(DiameterAttributeKey, typeof(Length));
            model.AddAttributeDefinition(ThicknessAttributeKey, typeof(Length));
            model.AddAttributeDefinition(WeightAttributeKey, typeof(Mass));
            model.AddAttributeDefinition(NetWeightAttributeKey, typeof(Mass));
            model.AddAttributeDefinition(NumberInXAttributeKey, typeof(int));
            model.AddAttributeDefinition(NumberInYAttributeKey, typeof(int));
            model.AddAttributeDefinition(BoltQuantityAttributeKey, typeof(int));
            model.AddAttributeDefinition(DrawingAttributeKey, typeof(string));
            model.AddAttributeDefinition(CamFileAttributeKey, typeof(string));
            model.AddAttributeDefinition(BoltTypeAttributeKey, typeof(string));
            model.AddAttributeDefinition(BoltSetAttributeKey, typeof(string));
            model.AddAttributeDefinition(AssemblyLocationAttributeKey, typeof(string));
            model.AddAttributeDefinition(SteelGradeAttributeKey, typeof(string));
            model.AddAttributeDefinition(SteelLimitAttributeKey, typeof(Length));
            model.AddAttributeDefinition(CategoryNameAttributeKey, typeof(string));
            model.AddAttributeDefinition(RebarDiameterAttributeKey, typeof(string));
            model.AddAttributeDefinition(RebarHook1AttributeKey,typeof(Length));
            model.AddAttributeDefinition(RebarHook2AttributeKey,typeof(Length));
            model.AddAttributeDefinition(WeldTypeAttributeKey, typeof(Length));
            model.AddAttributeDefinition(WeldShapeAttributeKey, typeof(string));
            model.AddAttributeDefinition(RadiusAttributeKey, typeof(Length));
            model.AddAttributeDefinition(ApprovalStatusAttributeKey, typeof(string));
            model.AddAttributeDefinition(ApprovalStatusCodeAttributeKey,typeof(string));
            model.AddAttributeDefinition(ApprovalCommentAttributeKey,typeof(string));
            model.AddAttributeDefinition(LoadNumberAttributeKey,typeof(string));
            model.AddAttributeDefinition(CarrierAttributeKey,typeof(string));
            model.AddAttributeDefinition(FabricationStationAttributeKey,typeof(string));
            model.AddAttributeDefinition(SupplierAttributeKey,typeof(string));
            model.AddAttributeDefinition(PONumberAttributeKey,typeof(string));
            model.AddAttributeDefinition(RequisitionNumberAttributeKey,typeof(string));
            model.AddAttributeDefinition(ShippedDateAttributeKey,typeof(DateTime));
            model.AddAttributeDefinition(DeliveryDateAttributeKey,typeof(DateTime));
            model.AddAttributeDefinition(GalvanizingConstructionClassAttributeKey,typeof(string));
            model.AddAttributeDefinition(GalvanizingDetailClassAttributeKey,typeof(string));
            model.AddAttributeDefinition(GalvanizingConfidenceAttributeKey,typeof(string));

        }

        /// <summary>
        /// Display names used as attribute keys on entities and assemblies.
        /// UpdateAssemblyAttributes reads Length, Area, Volume, Weight and Net Weight back under
        /// these same keys, so renaming one key changes both the code that writes it and the code
        /// that reads it.
        /// </summary>
        private static readonly string IdentifierAttributeKey = "ID";
        private static readonly string NumberAttributeKey = "Number";
        private static readonly string NameAttributeKey = "Name";
        private static readonly string RoleAttributeKey = "Role";
        private static readonly string MarkAttributeKey = "Mark";
        private static readonly string CoatingAttributeKey = "Coating";
        private static readonly string MaterialAttributeKey = "Material";
        private static readonly string MaterialTypeAttributeKey = "Material Type";
        private static readonly string StandardAttributeKey = "Standard";
        private static readonly string ClassAttributeKey = "Class";
        private static readonly string ProfileAttributeKey = "Profile";
        private static readonly string PhaseAttributeKey = "Phase";
        private static readonly string MainPartAttributeKey = "Is Main Part";
        private static readonly string LengthAttributeKey = "Length";
        private static readonly string WidthAttributeKey = "Width";
        private static readonly string HeightAttributeKey = "Height";
        private static readonly string CentreOfGravityAttributeKey = "Centre Of Gravity";
        private static readonly string AreaAttributeKey = "Area";
        private static readonly string VolumeAttributeKey = "Volume";
        private static readonly string DiameterAttributeKey = "Diameter";
        private static readonly string ThicknessAttributeKey = "Thickness";
        private static readonly string WeightAttributeKey = "Weight";
        private static readonly string NetWeightAttributeKey = "Net Weight";
        private static readonly string NumberInXAttributeKey = "Number in X";
        private static readonly string NumberInYAttributeKey = "Number in Y";
        private static readonly string BoltQuantityAttributeKey = "Bolt Quantity";
        private static readonly string DrawingAttributeKey = "Drawing";
        private static readonly string CamFileAttributeKey = "CamFile";
        private static readonly string ApprovalStatusAttributeKey = "Approval Status";
        private static readonly string ApprovalStatusCodeAttributeKey = "Approval Status Code";
        private static readonly string ApprovalCommentAttributeKey = "Approval Comment";
        private static readonly string LoadNumberAttributeKey = "Load Number";
        private static readonly string CarrierAttributeKey = "Carrier";
        private static readonly string FabricationStationAttributeKey = "Fabrication Station";
        private static readonly string SupplierAttributeKey = "Supplier";
        private static readonly string PONumberAttributeKey = "Purchase Order Number";
        private static readonly string RequisitionNumberAttributeKey = "Requisition Number";
        private static readonly string ShippedDateAttributeKey = "Shipped Date";
        private static readonly string DeliveryDateAttributeKey = "Delivery Date";
        private static readonly string GalvanizingConstructionClassAttributeKey = "Galvanizing Construction Class";
        private static readonly string GalvanizingDetailClassAttributeKey = "Galvanizing Detail Class";
        private static readonly string GalvanizingConfidenceAttributeKey = "Galvanizing Confidence";
        private static readonly string BoltTypeAttributeKey = "Bolt Type";
        private static readonly string BoltSetAttributeKey = "Bolt Set";
        private static readonly string AssemblyLocationAttributeKey = "Place Of Assembly";
        private static readonly string SteelGradeAttributeKey = "Steel Grade";
        private static readonly string CategoryNameAttributeKey = "Category Name";
        private static readonly string SteelLimitAttributeKey = "Steel Limit";
        private static readonly string RebarDiameterAttributeKey = "Rebar Diameter";
        private static readonly string RebarHook1AttributeKey = "Hook One Angle";
        private static readonly string RebarHook2AttributeKey = "Hook Two Angle";
        private static readonly string WeldShapeAttributeKey = "Face Shape";
        private static readonly string WeldTypeAttributeKey = "Weld Type";
        private static readonly string RadiusAttributeKey = "Radius";
        private static readonly string MaterialDensityAttributeKey = "Material Density";
        /// <summary>
        /// Display names for four material types. Any other eMaterialType value makes the
        /// dictionary indexer throw KeyNotFoundException while the entity that carries it is being
        /// tagged.
        /// </summary>
        private static readonly Dictionary<eMaterialType, string> MaterialTypeStrings = new Dictionary<eMaterialType, string>() { { eMaterialType.mtConcrete, "Concrete" }, { eMaterialType.mtGeneric, "Generic" }, { eMaterialType.mtSteel, "Steel" }, { eMaterialType.mtWood, "Wood" } };
        /// <summary>
        /// Display names for the five approval states, used when a new assembly is created. The
        /// lookup runs inside the member methods' try block, so an unlisted state is caught and
        /// written to the console, and that assembly is not created.
        /// </summary>
        private static readonly Dictionary<eApprovalStatus, string> ApprovalStatusStrings = new Dictionary<eApprovalStatus, string>(){{eApprovalStatus.asNotSet,"Not Set"},{eApprovalStatus.asRevised,"Revised"},{eApprovalStatus.asComment,"Comment"},{eApprovalStatus.asApproved,"Approved"},{eApprovalStatus.asRejected,"Rejected"}};

        /// <summary>
        /// Writes geometry-info values onto an entity. Lengths are scaled by 1000, areas by
        /// 1,000,000 and volumes by 1,000,000,000, so values given in metres become millimetres,
        /// square millimetres and cubic millimetres. For example, a length of 4.5 becomes 4500 mm
        /// and a volume of 0.002 becomes 2,000,000 mm³. Net weight is stored as Mass without
        /// scaling.
        /// </summary>
        private void ApplyAttributes(
            Entity entity,
            double length,
            double width,
            double height,
            double area,
            double volume,
            double netWeight,
            Vector3 centreOfGravity)
        {
            entity.SetAttribute(LengthAttributeKey, (Length)(length * 1000));
            entity.SetAttribute(WidthAttributeKey, (Length)(width * 1000));
            entity.SetAttribute(HeightAttributeKey, (Length)(height * 1000));
            entity.SetAttribute(CentreOfGravityAttributeKey, centreOfGravity * 1000);
            entity.SetAttribute(AreaAttributeKey, (Area)(area * 1000000));
            entity.SetAttribute(VolumeAttributeKey, (Volume)(volume * 1000000000));
            entity.SetAttribute(NetWeightAttributeKey, (Mass)(netWeight));
        }


        /// <summary>
        /// Builds one entity for a special part from all .sat files under its referenced folders.
        /// If no reference leads to a valid .sat file, nothing is added. Special parts receive
        /// identity, number, name, role, material and phase attributes, and they are not grouped
        /// into assemblies.
        /// </summary>
        private void ProcessGraitecSpecialPart(StruWalkerModel model, IGREXSpecialPart graitecSpecialPart)
        {
            if (graitecSpecialPart != null)
            {
                int identifier = graitecSpecialPart.ID;
                Color colour = Color.White;
                BrepSolid brepModel = null;
                string[] filenames = new string[0];
                Matrix4 transform = Matrix4.Identity;
                // The reference lookup and the transform both depend on interface casts that may
                // fail. If the reference cast fails, filenames stays empty and the part is
                // skipped. If only the coordinate-system cast fails, the references are kept and
                // the identity transform is used.
                try
                {
                    ((IGREXExternalReferenceLink)graitecSpecialPart).GetLinkedExternalReferences(ref filenames);
                    transform = CreateTransformMatrix(((IGREXAcisInfo)graitecSpecialPart).AmbassadorToCurrent);
                    // Only the translation is multiplied by 1000 to reach millimetres. The axis
                    // part built by CreateTransformMatrix is left as it is.
                    transform.Translation = Matrix4.ScaleMatrix(1000) * transform.Translation;
                }
                catch
                {
                    transform = Matrix4.Identity;
                }
                string outputdir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "BrivoRix Ltd", "BIMReview", "Graitec" + Path.DirectorySeparatorChar);
                ACISModelImporter acisimporter = new ACISModelImporter();
                GTCToGTCX extractor = new GTCToGTCX();
                if (filenames.Length != 0)
                {
                    foreach (string s in filenames)
                    {
                        string cache_dir = Path.Combine(outputdir, s);
                        // Each reference is joined to the cache folder and used only if the result
                        // stays inside that folder and exists. A reference that resolves
                        // elsewhere, such as ..\other, is skipped.
                        if (IsInsideFolder(outputdir, cache_dir) && Directory.Exists(cache_dir))
                        {
                            // All .sat files in the folder are merged into one solid. MoveLumps
                            // receives a clone rather than the cached SolidModel, which later
                            // elements that reference the same file will reuse. When several files
                            // are valid, the colour of the last one wins.
                            string[] satfiles = Directory.GetFiles(cache_dir + @"/", "*.sat");
                            for (int satcount = 0; satcount < satfiles.Length; satcount++)
                            {
                                ACISModelImporter importer = FindOrLoadModel(satfiles[satcount]);
                                if (importer != null)
                                {
                                    if (brepModel == null)
                                    {
                                        brepModel = new BrepSolid();
                                    }
                                    brepModel.MoveLumps(importer.SolidModel.Clone());
                                    colour = importer.ModelColour;
                                }
                            }
                        }

                    }
                    if (brepModel != null)
                    {
                        // The body and entity are created only once at least one valid .sat file
                        // has been merged. The entity uses the part's transform and the colour
                        // taken from the geometry.
                        Body body = new Body(model, brepModel);
                        Entity entity = new Entity(model, body, transform, colour);
                        entity.SetAttribute(IdentifierAttributeKey, identifier);
                        entity.SetAttribute(NumberAttributeKey, graitecSpecialPart.Number);
                        entity.SetAttribute(NameAttributeKey, graitecSpecialPart.Name);
                        entity.SetAttribute(RoleAttributeKey, graitecSpecialPart.Role);
                        entity.SetAttribute(MaterialAttributeKey, graitecSpecialPart.Material.Name);
                        entity.SetAttribute(MaterialDensityAttributeKey, (int)graitecSpecialPart.Material.Density);
                        entity.SetAttribute(MaterialTypeAttributeKey, MaterialTypeStrings[graitecSpecialPart.Material.MaterialType]);
                        entity.SetAttribute(PhaseAttributeKey, graitecSpecialPart.Phase);
                        model.AddEntity(entity);
                    }
                }
            }
        }

        /// <summary>
        /// Turns a linear member, such as a column, beam, footing or poly beam, into an entity
        /// built from its referenced .sat geometry. The entity is tagged with material, section,
        /// mark and geometry-info attributes. Steel members that report a main part are also
        /// grouped into an assembly keyed by the main part ID. Elements that do not implement
        /// IGREXExternalReferenceLink are ignored.
        /// </summary>
        private void ProcessGraitecLinearElement(StruWalkerModel model, IGREXLine graitecLinearElement)
        {
            if (graitecLinearElement != null && graitecLinearElement is IGREXExternalReferenceLink)
            {
                int identifier = graitecLinearElement.ID;
                Color colour = Color.White;
                BrepSolid brepModel = null;
                Vector3 start = new Vector3(graitecLinearElement.CADStart.X, graitecLinearElement.CADStart.Y, graitecLinearElement.CADStart.Z);
                Vector3 end = new Vector3(graitecLinearElement.CADEnd.X, graitecLinearElement.CADEnd.Y, graitecLinearElement.CADEnd.Z);
                double startOffsetLocal = 0;
                double startOffsetGlobal = 0;
                graitecLinearElement.get_OffsetStart(ref startOffsetLocal, ref startOffsetGlobal);
                start.Y += startOffsetGlobal;
                start.Z += startOffsetLocal;
                double endOffsetLocal = 0;
                double endOffsetGlobal = 0;
                graitecLinearElement.get_OffsetEnd(ref endOffsetLocal, ref endOffsetGlobal);
                end.Y += endOffsetGlobal;
                end.Z += endOffsetLocal;
                string[] filenames = new string[0];
                IGREXExternalReferenceLink reflink = graitecLinearElement as IGREXExternalReferenceLink;
                reflink.GetLinkedExternalReferences(ref filenames);
                Matrix4 transform;
                // As for special parts, a failed coordinate-system cast falls back to the identity
                // transform, and only the translation is scaled to millimetres.
                try
                {
                    transform = CreateTransformMatrix(((IGREXAcisInfo)graitecLinearElement).AmbassadorToCurrent);
                    transform.Translation = Matrix4.ScaleMatrix(1000) * transform.Translation;
                }
                catch
                {
                    transform = Matrix4.Identity;
                }
                string outputdir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "BrivoRix Ltd", "BIMReview", "Graitec" + Path.DirectorySeparatorChar);
                // With no external references the member has no geometry, and neither an entity
                // nor an assembly entry is created.
                if (filenames.Length != 0)
                {
                    foreach (string s in filenames)
                    {
                        string cache_dir = Path.Combine(outputdir, s);
                        if (IsInsideFolder(outputdir, cache_dir) && Directory.Exists(cache_dir))
                        {
                            string[] satfiles = Directory.GetFiles(cache_dir + @"/", "*.sat");
                            for (int satcount = 0; satcount < satfiles.Length; satcount++)
                            {
                                ACISModelImporter importer = FindOrLoadModel(satfiles[satcount]);
                                if (importer != null)
                                {
                                    if (brepModel == null)
                                    {
                                        brepModel = new BrepSolid();
                                    }
                                    brepModel.MoveLumps(importer.SolidModel.Clone());
                                    colour = importer.ModelColour;
                                }
                            }
                        }

                    }
                    if (brepModel != null)
                    {
                        Body body = new Body(model, brepModel);
                        Entity entity = new Entity(model, body, transform, colour);
                        entity.SetAttribute(IdentifierAttributeKey, identifier);
                        entity.SetAttribute(NumberAttributeKey, graitecLinearElement.Number);
                        entity.SetAttribute(NameAttributeKey, graitecLinearElement.Name);
                        entity.SetAttribute(RoleAttributeKey, graitecLinearElement.Role);
                        entity.SetAttribute(MaterialAttributeKey, graitecLinearElement.Material.Name);
                        entity.SetAttribute(MaterialDensityAttributeKey, (int)graitecLinearElement.Material.Density);
                        entity.SetAttribute(MaterialTypeAttributeKey, MaterialTypeStrings[graitecLinearElement.Material.MaterialType]);
                        // Standard, class and profile name all come from the section at the
                        // member's start.
                        entity.SetAttribute(StandardAttributeKey, graitecLinearElement.SectionStart.Standard);
                        entity.SetAttribute(ClassAttributeKey, graitecLinearElement.SectionStart.Class);
                        entity.SetAttribute(ProfileAttributeKey, graitecLinearElement.SectionStart.Name);
                        entity.SetAttribute(PhaseAttributeKey, graitecLinearElement.Phase);
                        // mark keeps the element's assembly Mark in case this member creates a new
                        // assembly. The entity's own Mark attribute receives the single-part mark
                        // instead, except for footings, which use Mark for both.
                        GREXMainPart mainPart = null;
                        string mark = string.Empty;
                        // Geometry info is optional. Without it the entity has no Length, Area,
                        // Volume or Net Weight and adds nothing to its assembly's totals.
                        if (graitecLinearElement is IGREXGeometryInfo)
                        {
                            IGREXGeometryInfo geom = (IGREXGeometryInfo)graitecLinearElement;
                            ApplyAttributes(entity, geom.Length, geom.Width, geom.Height, geom.PaintedArea, geom.Volume, geom.ExactWeight, new Vector3(geom.GravityCenter.X, geom.GravityCenter.Y, geom.GravityCenter.Z));
                        }
                        // The type checks run in order and only the first match sets the marks. An
                        // element that matches none leaves mark empty and gets no Mark attribute.
                        if (graitecLinearElement is IGREXColumn)
                        {
                            
                            mark = ((IGREXColumn)graitecLinearElement).Mark;
                            entity.SetAttribute(MarkAttributeKey,((IGREXColumn)graitecLinearElement).SinglePartMark);
                        }
                        else if (graitecLinearElement is IGREXBeam)
                        {
                            mark = ((IGREXBeam)graitecLinearElement).Mark;
                            entity.SetAttribute(MarkAttributeKey, ((IGREXBeam)graitecLinearElement).SinglePartMark);
                        }
                        else if (graitecLinearElement is IGREXFootingC)
                        {
                            mark = ((IGREXFootingC)graitecLinearElement).Mark;
                            entity.SetAttribute(MarkAttributeKey, ((IGREXFootingC)graitecLinearElement).Mark);
                        }
                        else if (graitecLinearElement is IGREXPolyBeam)
                        {
                            mark = ((IGREXPolyBeam)graitecLinearElement).Mark;
                            entity.SetAttribute(MarkAttributeKey, ((IGREXPolyBeam)graitecLinearElement).SinglePartMark);
                        }

                        // IsMainPart is an integer flag, and any value above zero counts as true.
                        if (graitecLinearElement is IGREXMember2)
                        {
                            IGREXMember2 mem = (IGREXMember2)graitecLinearElement;

                            entity.SetAttribute(MainPartAttributeKey, mem.IsMainPart > 0);
                            entity.SetAttribute(CoatingAttributeKey, mem.Coating);
                            entity.SetAttribute(WeightAttributeKey, (Mass)mem.Weight);
                        }
                        if (graitecLinearElement is IGREXMember5)
                        {
                            IGREXMember5 mem = (IGREXMember5)graitecLinearElement;
                            entity.SetAttribute(FabricationStationAttributeKey, mem.FabricationStation);
                            entity.SetAttribute(PONumberAttributeKey, mem.PONumber);
                            entity.SetAttribute(RequisitionNumberAttributeKey, mem.RequisitionNumber);
                            entity.SetAttribute(SupplierAttributeKey, mem.Supplier);
                            // Only steel members are grouped into assemblies. Everything inside
                            // the try is guarded: an exception from MainPartEx, the approval-state
                            // lookup or DateTime.Parse is written to the console. In that case the
                            // entity is still added to the model, just without a new assembly.
                            if (graitecLinearElement.Material.MaterialType == eMaterialType.mtSteel)
                            {
                                try
                                {
                                    mainPart = mem.MainPartEx;
                                    if (mainPart != null)
                                    {
                                        // The first member seen for a main part ID creates the
                                        // assembly and supplies its mark and main-part attributes,
                                        // and later members with that ID are only added. For
                                        // example, if plate 15 with main part 12 comes before beam
                                        // 12, the assembly carries the plate's Mark and gets no
                                        // Role or Phase. Those are set only when the creating
                                        // member is itself the main part.
                                        if (mGraitecIdAssemblyMap.ContainsKey(mainPart.ID))
                                        {
                                            Assembly assembly = mGraitecIdAssemblyMap[mainPart.ID];
                                            assembly.AddEntity(entity);
                                        }
                                        else
                                        {
                                            Assembly newassembly = new Assembly(model);
                                            newassembly.SetAttribute(MarkAttributeKey, mark);
                                            newassembly.SetAttribute(ApprovalCommentAttributeKey, mainPart.ApprovalComment);
                                            newassembly.SetAttribute(ApprovalStatusAttributeKey, ApprovalStatusStrings[mainPart.ApprovalStatus]);
                                            newassembly.SetAttribute(ApprovalStatusCodeAttributeKey, mainPart.ApprovalStatusCode);
                                            newassembly.SetAttribute(CarrierAttributeKey, mainPart.Carrier);
                                            // Dates are parsed only when present. Blank or
                                            // whitespace values leave the date attribute unset on
                                            // the assembly.
                                            if (!string.IsNullOrWhiteSpace(mainPart.DeliveryDate))
                                            {
                                                newassembly.SetAttribute(DeliveryDateAttributeKey, DateTime.Parse(mainPart.DeliveryDate));
                                            }
                                            newassembly.SetAttribute(GalvanizingConfidenceAttributeKey, mainPart.GalvanizingConfidence);
                                            newassembly.SetAttribute(GalvanizingConstructionClassAttributeKey, mainPart.GalvanizingConstructionClass);
                                            newassembly.SetAttribute(GalvanizingDetailClassAttributeKey, mainPart.GalvanizingDetailClass);
                                            newassembly.SetAttribute(IdentifierAttributeKey, mainPart.ID);
                                            newassembly.SetAttribute(LoadNumberAttributeKey, mainPart.LoadNumber);
                                            if (!string.IsNullOrWhiteSpace(mainPart.ShippedDate))
                                            {
                                                newassembly.SetAttribute(ShippedDateAttributeKey, DateTime.Parse(mainPart.ShippedDate));
                                            }
                                            IGREXMember2 member = graitecLinearElement as IGREXMember2;
                                            if (member != null)
                                            {
                                                entity.SetAttribute(MainPartAttributeKey, member.IsMainPart > 0);
                                                if (member.IsMainPart > 0 && graitecLinearElement != null)
                                                {
                                                    newassembly.SetAttribute(RoleAttributeKey, ((IGREXMember)graitecLinearElement).Role);
                                                    newassembly.SetAttribute(PhaseAttributeKey, ((IGREXMember)graitecLinearElement).Phase);
                                                }
                                            }
                                            newassembly.AddEntity(entity);
                                            // The assembly is registered under the main part ID
                                            // only after every attribute has been set. If an
                                            // exception occurs earlier, nothing is stored, and the
                                            // next member with that ID tries again.
                                            mGraitecIdAssemblyMap.Add(mainPart.ID, newassembly);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Console.Write(ex.ToString());
                                }
                            }
                        }
                        // The entity is added to the model whether or not it joined an assembly.
                        model.AddEntity(entity);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a transform from a coordinate system using only its X axis, Y axis and origin.
        /// The third axis is derived from X and Y with Vector3's * operator, and the
        /// CoordinateSystem result converts to Matrix4 on return. The origin is not scaled here, so
        /// callers scale the translation afterwards.
        /// </summary>
        private Matrix4 CreateTransformMatrix(GREXCoordinateSystem info)
        {

            Vector3 x = ConvertGrexGeomToVector3(info.Xaxis);
            Vector3 y = ConvertGrexGeomToVector3(info.Yaxis);
            Vector3 z = x * y;
            return new CoordinateSystem(x, y, z, ConvertGrexGeomToVector3(info.Origin));
        }

        /// <summary>
        /// Returns the cached importer for a .sat path, loading and caching it on first use. Paths
        /// are keyed after backslashes become forward slashes, so a\b.sat and a/b.sat share one
        /// entry. Invalid files return null and are not cached, so each later reference loads them
        /// again.
        /// </summary>
        private ACISModelImporter FindOrLoadModel(string filename)
        {
            filename = filename.Replace(@"\", @"/");
            if (LoadedModels.ContainsKey(filename))
            {
                return LoadedModels[filename];
            }
            else
            {
                ACISModelImporter loader = new ACISModelImporter();
                loader.LoadFile(filename);
                if (loader.IsValidModel)
                {
                    LoadedModels.Add(filename, loader);
                    return loader;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Follows the same flow as linear members, for plates, folded plates, slabs and walls. It
        /// merges the .sat geometry, sets the common attributes, applies geometry info and then
        /// groups steel members into assemblies. Elements without external references are ignored.
        /// </summary>
        private void ProcessGraitecSurfaceElement(StruWalkerModel model, IGREXSurface graitecSurfaceElement)
        {
            if (graitecSurfaceElement != null && graitecSurfaceElement is IGREXExternalReferenceLink)
            {
                string[] filenames = new string[0];
                IGREXExternalReferenceLink reflink = graitecSurfaceElement as IGREXExternalReferenceLink;
                reflink.GetLinkedExternalReferences(ref filenames);
                Matrix4 transform = new Matrix4();
                try
                {
                    transform = CreateTransformMatrix(((IGREXAcisInfo)graitecSurfaceElement).AmbassadorToCurrent);
                    transform.Translation = Matrix4.ScaleMatrix(1000) * transform.Translation;
                }
                catch
                {
                    transform = Matrix4.Identity;
                }
                string outputdir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "BrivoRix Ltd", "BIMReview", "Graitec" + Path.DirectorySeparatorChar);
                ACISModelImporter acisimporter = new ACISModelImporter();
                GTCToGTCX extractor = new GTCToGTCX();
                Color colour = Color.White;
                BrepSolid brepModel = null;
                if (filenames.Length != 0)
                {
                    foreach (string s in filenames)
                    {

                        string cache_dir = Path.Combine(outputdir, s);
                        if (IsInsideFolder(outputdir, cache_dir) && Directory.Exists(cache_dir))
                        {
                            string[] satfiles = Directory.GetFiles(cache_dir + @"/", "*.sat");
                            for (int satcount = 0; satcount < satfiles.Length; satcount++)
                            {
                                ACISModelImporter importer = FindOrLoadModel(satfiles[satcount]);
                                if (importer != null)
                                {
                                    if (brepModel == null)
                                    {
                                        brepModel = new BrepSolid();
                                    }
                                    brepModel.MoveLumps(importer.SolidModel.Clone());
                                    colour = importer.ModelColour;
                                }
                            }
                        }

                    }
                    if (brepModel != null)
                    {
                        Body body = new Body(model, brepModel);
                        Entity entity = new Entity(model, body, transform, colour);
                        entity.SetAttribute(IdentifierAttributeKey, graitecSurfaceElement.ID);
                        entity.SetAttribute(NumberAttributeKey, graitecSurfaceElement.Number);
                        entity.SetAttribute(NameAttributeKey, graitecSurfaceElement.Name);
                        entity.SetAttribute(RoleAttributeKey, graitecSurfaceElement.Role);
                        // The surface's Mark is set first. For folded plates and plates it is then
                        // replaced with the single-part mark, while slabs and walls keep it.
                        entity.SetAttribute(MarkAttributeKey, graitecSurfaceElement.Mark);
                        entity.SetAttribute(MaterialAttributeKey, graitecSurfaceElement.Material.Name);
                        entity.SetAttribute(MaterialDensityAttributeKey, (int)graitecSurfaceElement.Material.Density);
                        entity.SetAttribute(MaterialTypeAttributeKey, MaterialTypeStrings[graitecSurfaceElement.Material.MaterialType]);
                        entity.SetAttribute(PhaseAttributeKey, graitecSurfaceElement.Phase);

                        GREXMainPart mainPart = null;
                        string mark = string.Empty;
                        if (graitecSurfaceElement is IGREXGeometryInfo)
                        {
                            IGREXGeometryInfo geom = (IGREXGeometryInfo)graitecSurfaceElement;
                            ApplyAttributes(entity, geom.Length, geom.Width, geom.Height, geom.PaintedArea, geom.Volume, geom.ExactWeight, new Vector3(geom.GravityCenter.X, geom.GravityCenter.Y, geom.GravityCenter.Z));
                        }
                        // IGREXFoldedPlate is tested before IGREXPlate, so an element that
                        // implements both takes the folded-plate branch.
                        if (graitecSurfaceElement is IGREXFoldedPlate)
                        {
                            mark = ((IGREXFoldedPlate)graitecSurfaceElement).Mark;
                            entity.SetAttribute(MarkAttributeKey, ((IGREXFoldedPlate)graitecSurfaceElement).SinglePartMark);
                        }
                        else if (graitecSurfaceElement is IGREXPlate)
                        {
                            mark = ((IGREXPlate)graitecSurfaceElement).Mark;
                            entity.SetAttribute(MarkAttributeKey, ((IGREXPlate)graitecSurfaceElement).SinglePartMark);
                        }
                        else if (graitecSurfaceElement is IGREXSlab)
                        {
                            mark = ((IGREXSlab)graitecSurfaceElement).Mark;
                        }
                        else if (graitecSurfaceElement is IGREXWall)
                        {
                            mark = ((IGREXWall)graitecSurfaceElement).Mark;
                        }
                        if (graitecSurfaceElement is IGREXMember2)
                        {
                            IGREXMember2 mem = (IGREXMember2)graitecSurfaceElement;
                            entity.SetAttribute(MainPartAttributeKey, mem.IsMainPart > 0);
                            entity.SetAttribute(CoatingAttributeKey, mem.Coating);
                            entity.SetAttribute(WeightAttributeKey, (Mass)mem.Weight);
                        }
                        if (graitecSurfaceElement is IGREXMember5)
                        {
                            IGREXMember5 mem = (IGREXMember5)graitecSurfaceElement;
                            entity.SetAttribute(FabricationStationAttributeKey, mem.FabricationStation);
                            entity.SetAttribute(PONumberAttributeKey, mem.PONumber);
                            entity.SetAttribute(RequisitionNumberAttributeKey, mem.RequisitionNumber);
                            entity.SetAttribute(SupplierAttributeKey, mem.Supplier);
                            // Assembly grouping matches the linear-member rules: the first member
                            // for a main part creates and describes the assembly, and failures are
                            // written to the console while the entity is still added.
                            if (graitecSurfaceElement.Material.MaterialType == eMaterialType.mtSteel)
                            {
                                try
                                {
                                    mainPart = mem.MainPartEx;
                                    if (mainPart != null)
                                    {
                                        if (mGraitecIdAssemblyMap.ContainsKey(mainPart.ID))
                                        {
                                            Assembly assembly = mGraitecIdAssemblyMap[mainPart.ID];
                                            assembly.AddEntity(entity);
                                        }
                                        else
                                        {
                                            Assembly newassembly = new Assembly(model);
                                            newassembly.SetAttribute(MarkAttributeKey, mark);
                                            newassembly.SetAttribute(ApprovalCommentAttributeKey, mainPart.ApprovalComment);
                                            newassembly.SetAttribute(ApprovalStatusAttributeKey, ApprovalStatusStrings[mainPart.ApprovalStatus]);
                                            newassembly.SetAttribute(ApprovalStatusCodeAttributeKey, mainPart.ApprovalStatusCode);
                                            newassembly.SetAttribute(CarrierAttributeKey, mainPart.Carrier);
                                            if (!string.IsNullOrWhiteSpace(mainPart.DeliveryDate))
                                            {
                                                newassembly.SetAttribute(DeliveryDateAttributeKey, DateTime.Parse(mainPart.DeliveryDate));
                                            }
                                            newassembly.SetAttribute(GalvanizingConfidenceAttributeKey, mainPart.GalvanizingConfidence);
                                            newassembly.SetAttribute(GalvanizingConstructionClassAttributeKey, mainPart.GalvanizingConstructionClass);
                                            newassembly.SetAttribute(GalvanizingDetailClassAttributeKey, mainPart.GalvanizingDetailClass);
                                            newassembly.SetAttribute(IdentifierAttributeKey, mainPart.ID);
                                            newassembly.SetAttribute(LoadNumberAttributeKey, mainPart.LoadNumber);
                                            if (!string.IsNullOrWhiteSpace(mainPart.ShippedDate))
                                            {
                                                newassembly.SetAttribute(ShippedDateAttributeKey, DateTime.Parse(mainPart.ShippedDate));
                                            }
                                            IGREXMember2 member = graitecSurfaceElement as IGREXMember2;
                                            if (member != null)
                                            {
                                                entity.SetAttribute(MainPartAttributeKey, member.IsMainPart > 0);
                                                if (member.IsMainPart > 0 && graitecSurfaceElement != null)
                                                {
                                                    newassembly.SetAttribute(RoleAttributeKey, ((IGREXMember)graitecSurfaceElement).Role);
                                                    newassembly.SetAttribute(PhaseAttributeKey, ((IGREXMember)graitecSurfaceElement).Phase);
                                                }
                                            }
                                            newassembly.AddEntity(entity);
                                            mGraitecIdAssemblyMap.Add(mainPart.ID, newassembly);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Console.Write(ex.ToString());
                                }
                            }
                        }
                        model.AddEntity(entity);
                    }
                }
            }
        }

        /// <summary>
        /// Creates one entity per rebar. When the referenced folders hold valid .sat files, their
        /// merged solid is used. Otherwise a circular profile is swept along the rebar's definition
        /// points. With no external references at all, no entity is created.
        /// </summary>
        private void ProcessGraitecRebarElement(StruWalkerModel model, IGREXRebar graitecRebarElement)
        {
            string[] filenames = new string[0];
            if (graitecRebarElement != null && graitecRebarElement is IGREXExternalReferenceLink)
            {
                Color colour = Color.White;
                BrepSolid brepModel = null;
                if (graitecRebarElement is IGREXExternalReferenceLink)
                {
                    IGREXExternalReferenceLink reflink = graitecRebarElement as IGREXExternalReferenceLink;
                    reflink.GetLinkedExternalReferences(ref filenames);
                }
                string outputdir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "BrivoRix Ltd", "BIMReview", "Graitec" + Path.DirectorySeparatorChar);
                ACISModelImporter acisimporter = new ACISModelImporter();
                GTCToGTCX extractor = new GTCToGTCX();
                if (filenames.Length != 0)
                {
                    foreach (string s in filenames)
                    {

                        string cache_dir = Path.Combine(outputdir, s);
                        if (IsInsideFolder(outputdir, cache_dir) && Directory.Exists(cache_dir))
                        {
                            string[] satfiles = Directory.GetFiles(cache_dir + @"/", "*.sat");
                            for (int satcount = 0; satcount < satfiles.Length; satcount++)
                            {
                                ACISModelImporter importer = FindOrLoadModel(satfiles[satcount]);
                                if (importer != null)
                                {
                                    if (brepModel == null)
                                    {
                                        brepModel = new BrepSolid();
                                    }
                                    brepModel.MoveLumps(importer.SolidModel.Clone());
                                    colour = importer.ModelColour;
                                }
                            }
                        }

                    }
                    Body body;
                    Entity entity;
                    if (brepModel != null)
                    {
                        body = new Body(model, brepModel);
                        // Rebar geometry is placed with the identity transform. Sweep path points
                        // are already converted to millimetres by ConvertGrexGeomToVertex.
                        entity = new Entity(model, body, Matrix4.Identity, colour);
                    }
                    else
                    {
                        Face face;
                        // The profile radius is half the diameter in millimetres. For example, a
                        // Diameter of 0.016 gives 0.016 * 1000 / 2 = 8.
                        Construct.MakeCircleFace(Convert.ToDouble(graitecRebarElement.Diameter) * 1000 / 2, out face);
                        List<Coedge> Sweep_Path = new List<Coedge>();
                        // N definition points give N - 1 straight edges between consecutive
                        // points. For example, 4 points give edges 0-1, 1-2 and 2-3, and fewer
                        // than two points give no edges.
                        for (int i = 0; i < (graitecRebarElement.NbOfDefinitionPoints - 1); i++)
                        {
                            Sweep_Path.Add(new Coedge(null, new Edge(ConvertGrexGeomToVertex(graitecRebarElement.get_DefinitionPoint(i)), ConvertGrexGeomToVertex(graitecRebarElement.get_DefinitionPoint(i + 1))), Coedge.Direction.Forward));
                        }
                        // A frame, where IsFrame equals 1, adds a closing edge from the last point
                        // back to the first. In that case 4 points give 4 edges.
                        if (graitecRebarElement.IsFrame == 1)
                        {
                            Sweep_Path.Add(new Coedge(null, new Edge(ConvertGrexGeomToVertex(graitecRebarElement.get_DefinitionPoint(graitecRebarElement.NbOfDefinitionPoints - 1)), ConvertGrexGeomToVertex(graitecRebarElement.get_DefinitionPoint(0))), Coedge.Direction.Forward));
                        }
                        Sweep.SweepAlongPaths(face, Sweep_Path, out brepModel);
                        body = new Body(model, brepModel);
                        // The swept entity is created without a colour argument, unlike the .sat
                        // branch, which passes the file's colour.
                        entity = new Entity(model, body, Matrix4.Identity);
                    }
                    if (entity != null)
                    {
                        entity.SetAttribute(MarkAttributeKey, graitecRebarElement.Mark);
                        entity.SetAttribute(StandardAttributeKey, graitecRebarElement.Standard);
                        entity.SetAttribute(RebarDiameterAttributeKey, graitecRebarElement.Diameter);
                        entity.SetAttribute(SteelGradeAttributeKey, graitecRebarElement.SteelGrade);
                        entity.SetAttribute(CategoryNameAttributeKey, graitecRebarElement.CategoryName);
                        entity.SetAttribute(SteelLimitAttributeKey, graitecRebarElement.SteelLimit);
                        // Hook angles are stored only when the matching hook flag equals 1.
                        if (graitecRebarElement.HasHook1 == 1)
                        {
                            entity.SetAttribute(RebarHook1AttributeKey,graitecRebarElement.HookAngle1);
                        }
                        if (graitecRebarElement.HasHook2 == 1)
                        {
                            entity.SetAttribute(RebarHook2AttributeKey, graitecRebarElement.HookAngle2);
                        }
                        model.AddEntity(entity);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the file to import and starts the inherited background worker. mFileName must be
        /// set first, because LoadDocument reads it and then rewrites it.
        /// </summary>
        public void AsynchronousReadGtcFile(string filename)
        {
            mFileName = filename;
            mBackgroundWorker.RunWorkerAsync();
        }


        /// <summary>
        /// Deletes the top-level files of a folder. Subfolders are left in place, and any file that
        /// cannot be deleted is ignored.
        /// </summary>
        private void ClearFolder(string folderpath)
        {
            string[] oldfiles = Directory.GetFiles(folderpath);
            for (int i = 0; i < oldfiles.Length; i++)
            {
                try
                {
                    File.Delete(oldfiles[i]);
                }
                catch
                {
                    //Do Nothing
                }
            }
        }

        /// <summary>
        /// Tests whether path resolves inside baseFolder. Both paths are made absolute and given a
        /// trailing separator before an ordinal, case-insensitive prefix test. So C:\cache\part1 is
        /// inside C:\cache, while C:\cacheX is not, because C:\cacheX\ does not start with
        /// C:\cache\. C:\cache\..\other resolves to C:\other\ and is also outside. The base folder
        /// itself counts as inside.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            string root = Path.GetFullPath(baseFolder);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            string full = Path.GetFullPath(path);
            if (!full.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                full += Path.DirectorySeparatorChar;
            }
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Records the geometry and colour of the first bolt of each BoltSet for later bolt
        /// patterns. It adds no entity to the model itself. A bolt whose set is already recorded
        /// returns at once.
        /// </summary>
        private void ProcessGraitecBolt(StruWalkerModel model, IGREXBolt graitecbolt, string package)
        {
            if (graitecbolt != null && graitecbolt is IGREXExternalReferenceLink)
            {
                if (boltslist.ContainsKey(graitecbolt.BoltSet))
                {
                    return;
                }
                Matrix4 transform = Matrix4.Identity;
                string[] filenames = new string[0];
                if (graitecbolt != null)
                {
                    IGREXBolt bolt = graitecbolt as IGREXBolt;
                    if (graitecbolt is IGREXExternalReferenceLink)
                    {
                        ((IGREXExternalReferenceLink)bolt).GetLinkedExternalReferences(ref filenames);
                    }
                    // The bolt's own coordinate system is stored with its geometry, with the
                    // translation scaled to millimetres.
                    transform = CreateTransformMatrix(bolt.CoordinateSystem);
                    transform.Translation = Matrix4.ScaleMatrix(1000) * transform.Translation;
                }
                string outputdir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "BrivoRix Ltd", "BIMReview", "Graitec" + Path.DirectorySeparatorChar);
                if (filenames.Length != 0)
                {
                    BrepSolid brepModel = null;
                    foreach (string s in filenames)
                    {

                        string cache_dir = Path.Combine(outputdir, s);
                        if (IsInsideFolder(outputdir, cache_dir) && Directory.Exists(cache_dir))
                        {

                            string[] satfiles = Directory.GetFiles(cache_dir + @"/", "*.sat");
                            for (int satcount = 0; satcount < satfiles.Length; satcount++)
                            {
                                ACISModelImporter importer = FindOrLoadModel(satfiles[satcount]);
                                if (importer != null)
                                {
                                    if (brepModel == null)
                                    {
                                        brepModel = new BrepSolid();
                                    }
                                    brepModel.MoveLumps(importer.SolidModel.Clone());
                                    if (brepModel != null)
                                    {
                                        // The entry is rewritten after each valid .sat file. It
                                        // ends up holding the merged solid and the colour of the
                                        // last valid file.
                                        boltslist[graitecbolt.BoltSet] = new BoltDetails(transform, brepModel, importer.ModelColour);

                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds one entity for a whole bolt pattern by cloning the recorded bolt solid of its
        /// BoltSet into a NumberOnX by NumberOnY grid. If no bolt of that set was recorded, no
        /// entity is created.
        /// </summary>
        private void ProcessGraitecBoltPattern(StruWalkerModel model, IGREXBoltPattern graitecbolt, string package)
        {
            Matrix4 transform = Matrix4.Identity;
            if (graitecbolt != null)
            {
                int identifier = graitecbolt.ID;
                BrepSolid brepModel = new BrepSolid();
                transform = CreateTransformMatrix(graitecbolt.CoordinateSystem);
                transform.Translation = Matrix4.ScaleMatrix(1000) * transform.Translation;
                // These offsets centre the grid on the pattern origin. For example, NumberOnX 3
                // with DistanceOnX 0.1 gives -(0.1 * 2 / 2) = -0.1. Bolts built at 0, 100 and 200
                // mm then end up at -100, 0 and 100 mm after centreOnPattern.
                double startDistanceX = -(graitecbolt.DistanceOnX * (graitecbolt.NumberOnX - 1.0) / 2.0);
                double startDistanceY = -(graitecbolt.DistanceOnY * (graitecbolt.NumberOnY - 1.0) / 2.0);
                Matrix4 centreOnPattern = Matrix4.TranslationMatrix(new Vector3(startDistanceX, startDistanceY, 0) * 1000);
                if (boltslist.ContainsKey(graitecbolt.BoltSet))
                {
                    for (int counterx = 0; counterx < graitecbolt.NumberOnX; counterx++)
                    {
                        for (int countery = 0; countery < graitecbolt.NumberOnY; countery++)
                        {
                            // Each grid position uses a fresh clone of the recorded solid, which
                            // is shifted and merged. The boltslist entry itself is left for
                            // further patterns of the same set.
                            BrepSolid clone = boltslist[graitecbolt.BoltSet].Model.Clone();
                            double tx = graitecbolt.DistanceOnX * counterx;
                            double ty = graitecbolt.DistanceOnY * countery;
                            // Each clone is moved by its grid step, in millimetres, within the
                            // pattern's local plane. The pattern placement is applied once,
                            // through the entity transform.
                            Matrix4 translate = Matrix4.TranslationMatrix(new Vector3(tx, ty, 0) * 1000);
                            clone.Transform(translate);
                            brepModel.MoveLumps(clone);
                        }
                    }
                    Body body = new Body(model, brepModel);
                    // The entity transform combines the pattern's coordinate system with the
                    // centring shift. The colour comes from the recorded bolt.
                    Entity entity = new Entity(model, body, transform * centreOnPattern, boltslist[graitecbolt.BoltSet].ModelColour);

                    entity.SetAttribute(IdentifierAttributeKey, identifier);
                    entity.SetAttribute(MaterialAttributeKey, graitecbolt.Material);
                    entity.SetAttribute(LengthAttributeKey, (Length)(graitecbolt.Length * 1000));
                    entity.SetAttribute(DiameterAttributeKey, (Length)(graitecbolt.Diameter * 1000));
                    entity.SetAttribute(BoltTypeAttributeKey, graitecbolt.Type.ToString());
                    entity.SetAttribute(BoltSetAttributeKey, graitecbolt.BoltSet);
                    entity.SetAttribute(AssemblyLocationAttributeKey, graitecbolt.PlaceOfAssembly.ToString());
                    entity.SetAttribute(NumberInXAttributeKey, graitecbolt.NumberOnX);
                    entity.SetAttribute(NumberInYAttributeKey, graitecbolt.NumberOnY);
                    // Quantity is the product of the two counts; for example, 3 by 2 gives 6.
                    entity.SetAttribute(BoltQuantityAttributeKey, (graitecbolt.NumberOnX * graitecbolt.NumberOnY));
                    // The pattern joins the assembly of the first connected object whose ID is a
                    // map key, then stops. Only main part IDs are keys, so a connection to a
                    // secondary part does not match. If nothing matches, the pattern stays outside
                    // any assembly but is still added to the model.
                    for (int i = 0; i < graitecbolt.NbOfConnectedObjects; i++)
                    {
                        if (mGraitecIdAssemblyMap.ContainsKey(graitecbolt.get_ConnectedObject(i).ID))
                        {
                            Assembly newassembly = mGraitecIdAssemblyMap[graitecbolt.get_ConnectedObject(i).ID];
                            newassembly.AddEntity(entity);
                            break;
                        }
                    }

                    model.AddEntity(entity);

                }
            }
        }

        /// <summary>
        /// Represents each weld by the diamond marker, placed at the weld's point and coloured
        /// yellow. It is attached to the assembly of the first connected object found in the map
        /// and is always added to the model.
        /// </summary>
        private void ProcessGraitecWeld(StruWalkerModel model, IGREXWeld graitecweld, string package)
        {
            if (graitecweld != null)
            {
                BrepSolid brepModel = null;
                string[] filenames = new string[0];
                brepModel = DiamondWeldModel;
                // Combines a scale of 1000 with a translation to the weld point. The diamond's
                // vertices lie within ±0.05, so under the scale they span ±50.
                Matrix4 trans = Matrix4.ScaleMatrix(1000) * Matrix4.TranslationMatrix(ConvertGrexGeomToVector3(graitecweld.Point));
                for (int i = 0; i < graitecweld.NbOfPoints; i++)
                {
                    GREXGeometryPoint point = graitecweld.get_ContourPoint(i);
                }
                // Every weld body wraps the same DiamondWeldModel instance, which is created once
                // in LoadDocument.
                Body body = new Body(model, brepModel);
                Entity entity = new Entity(model, body, trans,Color.Yellow);
                entity.ShowFaces = false;
                entity.ShowEdges = false;
                entity.SetAttribute(IdentifierAttributeKey, graitecweld.ID);
                entity.SetAttribute(ThicknessAttributeKey, (Length)(graitecweld.Thickness * 1000));
                entity.SetAttribute(AssemblyLocationAttributeKey, graitecweld.PlaceOfAssembly.ToString());
                entity.SetAttribute(WeldTypeAttributeKey, (Length)(int)graitecweld.WeldType);
                entity.SetAttribute(WeldShapeAttributeKey, graitecweld.FaceType.ToString());
                entity.SetAttribute(NameAttributeKey, "Weld Point");
                for (int i = 0; i < graitecweld.NbOfConnectedObjects; i++)
                {
                    // Null connected objects are skipped before their ID is read.
                    if (graitecweld.get_ConnectedObject(i) != null)
                    {
                        if (mGraitecIdAssemblyMap.ContainsKey(graitecweld.get_ConnectedObject(i).ID))
                        {
                            Assembly newassembly = mGraitecIdAssemblyMap[graitecweld.get_ConnectedObject(i).ID];
                            newassembly.AddEntity(entity);
                            break;
                        }
                    }
                }
                model.AddEntity(entity);
            }
        }

        /// <summary>
        /// Builds a wedge-shaped solid. Its cross-section is a triangle with corners (0, -0.05),
        /// (-0.05, 0.05) and (0.05, 0.05) in X and Y, extended from z = -length/2 to z = +length/2.
        /// It is closed by two triangular end faces and three four-sided faces; for example, length
        /// 2 puts the ends at z = -1 and z = 1.
        /// </summary>
        private BrepSolid CreateTriangleBREP(float length)
        {
            float halfLength = length / 2;
            List<Vertex> listOfVertices = new List<Vertex>()
            {
                new Vertex(new Vector3(-0 , -.05f , -halfLength)) ,
                new Vertex(new Vector3(-.05f , .05f , -halfLength)) ,
                new Vertex(new Vector3(.05f , .05f , -halfLength)) ,
                new Vertex(new Vector3(0 , -.05f , halfLength)) ,
                new Vertex(new Vector3(.05f , .05f , halfLength)) ,
                new Vertex(new Vector3(-.05f , .05f , halfLength)) ,
            };

            List<Face> listOfFaces = new List<Face>();
            //bottom
            listOfFaces.Add(CreateFace(new Vertex[] { listOfVertices[0], listOfVertices[1], listOfVertices[2] }));
            //top
            listOfFaces.Add(CreateFace(new Vertex[] { listOfVertices[3], listOfVertices[4], listOfVertices[5] }));
            //front
            listOfFaces.Add(CreateFace(new Vertex[] { listOfVertices[0], listOfVertices[3], listOfVertices[5], listOfVertices[1] }));
            //Right
            listOfFaces.Add(CreateFace(new Vertex[] { listOfVertices[1], listOfVertices[5], listOfVertices[4], listOfVertices[2] }));
            //Back
            listOfFaces.Add(CreateFace(new Vertex[] { listOfVertices[0], listOfVertices[2], listOfVertices[4], listOfVertices[3] }));

            Shell shell = new Shell(listOfFaces.ToArray());
            Lump lump = new Lump(new Shell[] { shell });
            BrepSolid solid = new BrepSolid(lump);
            return solid;
        }

        /// <summary>
        /// Builds the weld marker, a double pyramid with four vertices in a square at z = 0
        /// (corners at ±0.05 in X and Y) and apexes at z = -0.05 and z = +0.05. Its eight
        /// triangular faces are four around each apex, and the upper four list the square's corners
        /// in the reverse order of the lower four.
        /// </summary>
        private BrepSolid CreateDiamondBrep()
        {
            List<Vertex> listOfVertices = new List<Vertex>()
            {
                new Vertex(new Vector3(-0 ,-0 , -0.05f)) ,
                new Vertex(new Vector3(-0.05f , 0.05f , 0)) ,
                new Vertex(new Vector3(0.05f , 0.05f , 0)) ,
                new Vertex(new Vector3(0.05f ,-0.05f , 0)) ,
                new Vertex(new Vector3(-0.05f,-0.05f , 0)) ,
                new Vertex(new Vector3(-0 , 0 , 0.05f)) ,
            };

            List<Face> listOfFaces = new List<Face>();
            listOfFaces.Add(CreateFace(new Vertex[] { listOfVertices[0], listOfVertices[1], listOfVertices[2] }));
            listOfFaces.Add(CreateFace(new Vertex[] { listOfVertices[0], listOfVertices[2], listOfVertices[3] }));
            listOfFaces.Add(CreateFace(new Vertex[] { listOfVertices[0], listOfVertices[3], listOfVertices[4] }));
            listOfFaces.Add(CreateFace(new Vertex[] { listOfVertices[0], listOfVertices[4], listOfVertices[1] }));
            listOfFaces.Add(CreateFace(new Vertex[] { listOfVertices[5], listOfVertices[2], listOfVertices[1] }));
            listOfFaces.Add(CreateFace(new Vertex[] { listOfVertices[5], listOfVertices[3], listOfVertices[2] }));
            listOfFaces.Add(CreateFace(new Vertex[] { listOfVertices[5], listOfVertices[4], listOfVertices[3] }));
            listOfFaces.Add(CreateFace(new Vertex[] { listOfVertices[5], listOfVertices[1], listOfVertices[4] }));

            Shell shell = new Shell(listOfFaces.ToArray());
            Lump lump = new Lump(new Shell[] { shell });
            BrepSolid solid = new BrepSolid(lump);
            return solid;
        }

        /// <summary>
        /// Builds a planar face from vertices taken in order, closing the polygon back to the first
        /// vertex. Index i runs one ahead of j and wraps to 0, so three vertices give edges 0-1,
        /// 1-2 and 2-0. Each edge is added twice, as a forward coedge and then a reverse coedge
        /// sharing the same Edge object, so the loop holds twice as many coedges as there are
        /// vertices.
        /// </summary>
        private Face CreateFace(Vertex[] positions)
        {
            List<Coedge> coedges = new List<Coedge>();
            int i = 0;
            List<Vector3> lpd = new List<Vector3>();
            for (int j = 0; j < positions.Length; j++)
            {
                i++;
                if (i > positions.Length - 1)
                {
                    i = 0;
                }
                coedges.Add(new Coedge(null, new Edge(positions[j], positions[i]), Coedge.Direction.Forward));
                coedges.Add(new Coedge(null, coedges[coedges.Count - 1].Edge, Coedge.Direction.Reverse));
                lpd.Add(positions[j].Position);
            }
            // The plane passes through the origin, with the normal that Functions.CalculateNormal
            // derives from the vertex positions collected in order.
            Plane plane = new Plane(new Vector3(0, 0, 0), Functions.CalculateNormal(lpd));
            Loop loop = new Loop(coedges.ToArray());
            return new Face(plane, new Loop[] { loop });

        }

        /// <summary>
        /// Builds entities for a weld preparation from its first external reference only. It does
        /// not rely on the folder left by ExtractWholePackage: the target folder is emptied and
        /// that one part is extracted again from the package. Each valid .sat file then becomes its
        /// own entity with the identity transform, and no entity joins an assembly.
        /// </summary>
        private void ProcessGraitecWeldPreperation(StruWalkerModel model, IGREXWeldPreparation graitecPrep, string package)
        {
            if (graitecPrep != null)
            {
                string[] filenames = new string[0];
                if (graitecPrep is IGREXExternalReferenceLink)
                {
                    ((IGREXExternalReferenceLink)graitecPrep).GetLinkedExternalReferences(ref filenames);
                }
                string outputdir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "BrivoRix Ltd", "BIMReview", "Graitec" + Path.DirectorySeparatorChar);
                if (filenames.Length != 0)
                {
                    ACISModelImporter acisimporter = new ACISModelImporter();
                    GTCToGTCX extractor = new GTCToGTCX();
                    // The first reference must resolve inside the cache folder. Otherwise the
                    // method returns before clearing or extracting anything.
                    if (!IsInsideFolder(outputdir, outputdir + filenames[0]))
                    {
                        return;
                    }
                    if (Directory.Exists(outputdir + filenames[0]))
                    {
                        // The folder is emptied first so that .sat files from an earlier
                        // extraction are not loaded again. Its subfolders stay untouched.
                        ClearFolder(outputdir + filenames[0]);
                    }
                    extractor.ExtractPackage(package, filenames[0], outputdir + filenames[0]);
                    // One importer loads every file here, and these files bypass the LoadedModels
                    // cache. Its SolidModel is used directly, without a clone.
                    string[] satfiles = Directory.GetFiles(outputdir + filenames[0], "*.sat");
                    for (int satcount = 0; satcount < satfiles.Length; satcount++)
                    {
                        acisimporter.LoadFile(satfiles[satcount]);
                        if (acisimporter.IsValidModel)
                        {
                            // Each valid .sat file becomes a separate entity carrying the same
                            // preparation attributes, with width, height and radius in
                            // millimetres.
                            BrepSolid brepModel = acisimporter.SolidModel;
                            Matrix4 transform = Matrix4.Identity;
                            Body body = new Body(model, brepModel);
                            Entity entity = new Entity(model, body, transform);
                            entity.SetAttribute(IdentifierAttributeKey, graitecPrep.ID);
                            entity.SetAttribute(WidthAttributeKey, (Length)(graitecPrep.Width * 1000));
                            entity.SetAttribute(HeightAttributeKey, (Length)(graitecPrep.Height * 1000));
                            entity.SetAttribute(RadiusAttributeKey, (Length)(graitecPrep.Radius * 1000));
                            entity.SetAttribute(WeldTypeAttributeKey, graitecPrep.Type.ToString());
                            model.AddEntity(entity);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds the grid's X lines and then its Y lines to the model grid under their own names,
        /// with end points in millimetres. The shared grid level is registered at 0 only if it is
        /// missing, so several grids in one package all use it.
        /// </summary>
        private void ProcessGraitecGrid(StruWalkerModel model, IGREXGrid grid)
        {
            if (!model.Grid.GridLevels.ContainsKey("Graitec Grid"))
            {
                model.Grid.GridLevels.Add("Graitec Grid", 0);
            }
            for (int i = 0; i < grid.NbOfXGridLines; i++)
            {
                Vector3 start = ConvertGrexGeomToVector3(grid.get_GridLineX(i).Start) * 1000;
                Vector3 end = ConvertGrexGeomToVector3(grid.get_GridLineX(i).End) * 1000;
                model.Grid.AddGridLine(grid.get_GridLineX(i).Name, start, end);
            }
            for (int i = 0; i < grid.NbOfYGridLines; i++)
            {
                Vector3 start = ConvertGrexGeomToVector3(grid.get_GridLineY(i).Start) * 1000;
                Vector3 end = ConvertGrexGeomToVector3(grid.get_GridLineY(i).End) * 1000;
                model.Grid.AddGridLine(grid.get_GridLineY(i).Name, start, end);
            }
        }

        /// <summary>
        /// Copies coordinates without scaling. Callers multiply by 1000 where millimetres are
        /// needed.
        /// </summary>
        private Vector3 ConvertGrexGeomToVector3(GREXGeometryPoint point)
        {
            return new Vector3(point.X, point.Y, point.Z);
        }

        private Vector3 ConvertGrexGeomToVector3(GREXGeometryVector vec)
        {
            return new Vector3(vec.X, vec.Y, vec.Z);
        }

        /// <summary>
        /// Vertex positions are scaled by 1000, so rebar sweep paths come out in millimetres.
        /// </summary>
        private Vertex ConvertGrexGeomToVertex(GREXGeometryPoint point)
        {
            return new Vertex(ConvertGrexGeomToVector3(point) * 1000);
        }
    }

}
