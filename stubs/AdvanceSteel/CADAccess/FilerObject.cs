// Stands in for Advance Steel's FilerObject: an object of the drawing. The stand-in keeps each object's values by name, as
// the model file that ModelFile.Open reads gives them (and as the setters change them).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.DocumentManagement;
using Autodesk.AdvanceSteel.Modelling;

namespace Autodesk.AdvanceSteel.CADAccess
{
    /// <summary>
    /// An object of the Advance Steel drawing.
    /// </summary>
    public class FilerObject
    {
        /// <summary>
        /// The kinds of object a caller can ask for.
        /// </summary>
        public enum eObjectType
        {
            kPart, kHoleObject, kMainAlias, kAnchorPattern, kFoldedPlate, kConstructionElement, kActiveConstructionElement,
            kAtomicElement, kSpecialPart, kBoltPattern, kWeldPattern, kConnector, kPlateBase, kPlate, kGrating, kSewn, kBeam,
            kCompoundBeam, kBentBeamBase, kStraightBeam, kBentBeam, kPolyBeam, kUnfoldedStraightBeam, kCountableScrewBoltPattern,
            kFinitRectScrewBoltPattern, kInfinitMidScrewBoltPattern, kInfinitRectScrewBoltPattern, kCircleScrewBoltPattern
        }

        /// <summary>
        /// How an object is opened.
        /// </summary>
        public enum eOpenMode
        {
            kForRead, kForWrite
        }

        /// <summary>
        /// The class each kind stands for: a part is an atomic element, a hole object a bolt pattern; a kind with no class here
        /// (sewn plates) matches nothing.
        /// </summary>
        private static readonly Dictionary<eObjectType, Type> Kinds = new Dictionary<eObjectType, Type>
        {
            { eObjectType.kPart, typeof(AtomicElement) }, { eObjectType.kHoleObject, typeof(BoltPattern) },
            { eObjectType.kMainAlias, typeof(MainAlias) }, { eObjectType.kAnchorPattern, typeof(AnchorPattern) },
            { eObjectType.kFoldedPlate, typeof(FoldedPlate) }, { eObjectType.kConstructionElement, typeof(ConstructionElement) },
            { eObjectType.kActiveConstructionElement, typeof(ActiveConstructionElement) }, { eObjectType.kAtomicElement, typeof(AtomicElement) },
            { eObjectType.kSpecialPart, typeof(SpecialPart) }, { eObjectType.kBoltPattern, typeof(BoltPattern) },
            { eObjectType.kWeldPattern, typeof(WeldPattern) }, { eObjectType.kConnector, typeof(Connector) },
            { eObjectType.kPlateBase, typeof(PlateBase) }, { eObjectType.kPlate, typeof(Plate) }, { eObjectType.kGrating, typeof(Grating) },
            { eObjectType.kBeam, typeof(Beam) }, { eObjectType.kCompoundBeam, typeof(CompoundBeam) }, { eObjectType.kBentBeamBase, typeof(BentBeamBase) },
            { eObjectType.kStraightBeam, typeof(StraightBeam) }, { eObjectType.kBentBeam, typeof(BentBeam) }, { eObjectType.kPolyBeam, typeof(PolyBeam) },
            { eObjectType.kUnfoldedStraightBeam, typeof(UnfoldedStraightBeam) },
            { eObjectType.kCountableScrewBoltPattern, typeof(CountableScrewBoltPattern) },
            { eObjectType.kFinitRectScrewBoltPattern, typeof(FinitRectScrewBoltPattern) },
            { eObjectType.kInfinitMidScrewBoltPattern, typeof(InfinitMidScrewBoltPattern) },
            { eObjectType.kInfinitRectScrewBoltPattern, typeof(InfinitRectScrewBoltPattern) },
            { eObjectType.kCircleScrewBoltPattern, typeof(CircleScrewBoltPattern) }
        };

        /// <summary>The object's values by name (the model file's attribute names).</summary>
        internal Dictionary<string, string> mValues = new Dictionary<string, string>();

        /// <summary>The objects it is connected to.</summary>
        internal readonly List<FilerObject> mConnected = new List<FilerObject>();

        /// <summary>Its entity in the AutoCAD drawing.</summary>
        internal Autodesk.AutoCAD.DatabaseServices.ObjectId mReprId;

        /// <summary>
        /// Gets the object's number in the Advance Steel database.
        /// </summary>
        public long ASId { get; internal set; }

        /// <summary>
        /// Gets the object's handle in the drawing.
        /// </summary>
        public string Handle
        {
            get { return Text("Handle"); }
        }

        /// <summary>
        /// Gets the object's layer.
        /// </summary>
        public string Layer
        {
            get { return Text("Layer"); }
        }

        /// <summary>
        /// Tells whether the object is of a kind.
        /// </summary>
        public bool IsKindOf(eObjectType type)
        {
            Type kind;
            return Kinds.TryGetValue(type, out kind) && kind.IsInstanceOfType(this);
        }

        /// <summary>
        /// Gets the object of a handle in the current drawing, or null.
        /// </summary>
        public static FilerObject GetFilerObjectByHandle(string handle)
        {
            return DocumentManager.GetCurrentDocument().CurrentDatabase.Find(handle);
        }

        /// <summary>
        /// The object's class, handle and values, one "name=value" each, by name.
        /// </summary>
        public override string ToString()
        {
            return GetType().Name + " " + Handle + ": " + string.Join(", ", mValues.Where(x => x.Key != "Handle").OrderBy(x => x.Key, StringComparer.Ordinal).Select(x => x.Key + "=" + x.Value));
        }

        internal string Text(string name)
        {
            string value;
            return mValues.TryGetValue(name, out value) ? value : string.Empty;
        }

        internal void SetText(string name, string value)
        {
            mValues[name] = value;
        }

        internal double Number(string name)
        {
            double value;
            return double.TryParse(Text(name), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        internal bool Flag(string name)
        {
            return string.Equals(Text(name), "true", StringComparison.OrdinalIgnoreCase);
        }

        internal T Choice<T>(string name) where T : struct
        {
            T value;
            return Enum.TryParse(Text(name), out value) ? value : default(T);
        }
    }
}
