/*
 * Converts a parsed IFC 2x2 entity list into the viewer model. Building elements become entities
 * with B-rep bodies, element assemblies and aggregating elements become assemblies, and property
 * sets, quantities and materials become user attributes. ConvertIfcList drives the whole process:
 * it sorts entities by kind, reads unit factors from the project, collects surface colours,
 * converts each element's chosen representation into a BrepSolid placed by its object placement,
 * links aggregates, voids and fills, and finally attaches relationship attributes. The geometry
 * methods recurse from representation items down through profiles, curves, faces and points,
 * scaling every measure by the project unit factors. Per-element state is reset before each
 * element and filled in while its geometry converts, and failures become messages so the rest of
 * the list still converts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using TALLENEX.Shared.Graphics3D;
using TALLENEX.Shared.Utility;
using StruMIS.BIMReview.Interop.IFC;
using StruMIS.BIMReview.Interop.IFC.IFC2X2;
using HtmlAgilityPack;
using System.Linq;
using System.Reflection;
using System.ComponentModel;

namespace TALLENEX.Applications.StruWalker.Controls.IFC
{
    /// <summary>
    /// IFC 2x2TC2 converter
    /// </summary>
    public partial class Ifc2X2Converter : IfcConverter
    {
        /// <summary>
        /// Passes the target model and the bolt and weld exclusion flags to the base converter. The
        /// maps below start empty and are only ever added to, by ConvertIfcList and ConvertElement.
        /// </summary>
        public Ifc2X2Converter (StruWalkerModel model, bool excludeBolts, bool excludeWelds)
            : base (model, excludeBolts, excludeWelds)
        {
        }

        #region Progress event handling

        /// <summary>
        /// Raised through ReportProgress with an integer percentage while elements are converted.
        /// Handlers receive a ProgressChangedEventArgs with no user state.
        /// </summary>
        public override event System.ComponentModel.ProgressChangedEventHandler ProgressEvent;

        #endregion

        #region Internal members

        /// <summary>
        /// Map from  IfcElement to Entity
        /// </summary>
        Dictionary<IfcElement, Entity> mElementMap = new Dictionary<IfcElement, Entity> ();

        /// <summary>
        /// Map from IfcElementAssembly to Assembly
        /// </summary>
        Dictionary<IfcElement, Assembly> mAssemblyMap = new Dictionary<IfcElement, Assembly> ();

        /// <summary>
        /// Map from IfcRepresentationItem to Color
        /// </summary>
        Dictionary<IfcRepresentationItem, Color> mRepItemColorMap = new Dictionary<IfcRepresentationItem, Color> ();

        /// <summary>
        /// Current color of IfcElement (from StyledItem)
        /// </summary>
        Nullable<Color> mCurrentColor = null;

        #endregion

        #region IfcConverter interface

        /// <summary>
        /// Convert entities in entity list
        /// </summary>
        public override void ConvertIfcList (List<StruMIS.BIMReview.Interop.IFC.StepEntity> entityList, ref int elementCount)
        {
            // Setup user defined attribute definitions
            mModel.AddAttributeDefinition ("EntityNumber", typeof (Int32));
            // The definitions are registered before any element is converted, because
            // ConvertElement and the assembly loop set these attributes by name. EntityNumber is
            // the only integer-typed one.
            mModel.AddAttributeDefinition ("RepresentationType", typeof (string));
            mModel.AddAttributeDefinition ("GlobalId", typeof (string));
            mModel.AddAttributeDefinition ("Name", typeof (string));
            mModel.AddAttributeDefinition ("Description", typeof (string));
            mModel.AddAttributeDefinition ("ProfileDefName", typeof (string));
            mModel.AddAttributeDefinition ("ElementType", typeof (string));
            mModel.AddAttributeDefinition ("ObjectType", typeof (string));
            mModel.AddAttributeDefinition ("Tag", typeof (string));

            // Collect entities
            List<StruMIS.BIMReview.Interop.IFC.StepEntity> otherEntityList = new List<StruMIS.BIMReview.Interop.IFC.StepEntity> ();
            // Entities are sorted into typed buckets in one pass, so each later stage walks only
            // its own kind. The order of the stages below, not the order in the STEP file, decides
            // when each kind is processed.
            List<IfcProject> projectList = new List<IfcProject> ();
            List<IfcElementAssembly> elementAsmList = new List<IfcElementAssembly> ();
            List<IfcRelAggregates> relAggregatesList = new List<IfcRelAggregates> ();
            List<IfcElement> elementList = new List<IfcElement> ();
            List<IfcSpatialStructureElement> structureList = new List<IfcSpatialStructureElement> ();
            List<IfcRelationship> relationshipList = new List<IfcRelationship> ();
            List<IfcRelVoidsElement> relVoidsList = new List<IfcRelVoidsElement> ();
            List<IfcRelFillsElement> relFillsList = new List<IfcRelFillsElement> ();
            List<IfcStyledItem> styledItemList = new List<IfcStyledItem> ();

            foreach (StepEntity entity in entityList)
            {
                if (entity is IfcElement)
                {
                    // IfcElementAssembly is tested before the plain element case because it is
                    // itself an IfcElement. Assemblies never reach the geometry loop and only
                    // become Assembly objects later.
                    if (entity is IfcElementAssembly)
                    {
                        elementAsmList.Add (entity as IfcElementAssembly);
                    }
                    else
                    {
                        elementList.Add (entity as IfcElement);
                    }
                }
                else if (entity is IfcRelAggregates)
                {
                    relAggregatesList.Add (entity as IfcRelAggregates);
                }
                else
                    if (entity is IfcSpatialStructureElement)
                    {
                        structureList.Add (entity as IfcSpatialStructureElement);
                    }
                    else if ((entity is IfcRelDefinesByProperties) || (entity is IfcRelAssociatesMaterial) || (entity is IfcRelDefinesByType))
                    {
                        // Property, material and type relationships share one list. They are told
                        // apart again by type in the relationship pass at the end.
                        relationshipList.Add (entity as IfcRelationship);
                    }
                    else if (entity is IfcProject)
                    {
                        projectList.Add (entity as IfcProject);
                    }
                    else if (entity is IfcRelVoidsElement)
                    {
                        relVoidsList.Add (entity as IfcRelVoidsElement);
                    }
                    else if (entity is IfcRelFillsElement)
                    {
                        relFillsList.Add (entity as IfcRelFillsElement);
                    }
                    else if (entity is IfcPropertySet)
                    {
                        // already processed
                    }
                    else if (entity is IfcStyledItem)
                    {
                        styledItemList.Add (entity as IfcStyledItem);
                    }
                    else
                    {
                        // Entities of any other kind are not converted directly. Geometry,
                        // placements and styles are read by following references from elements and
                        // styled items.
                        otherEntityList.Add (entity);
                    }
            }

            // Each project sets the unit factors for the unit types it lists. With more than one
            // project, the last one processed wins for each unit type, while the model identifier
            // below always comes from the first project.
            foreach (IfcProject project in projectList)
            {
                SetProjectProperties (project);
            }

            // With no project in the list, the model identifier is left unchanged.
            if (projectList.Count >= 1)
            {
                mModel.Identifier = ToGuid (projectList[0].GlobalId.Value).ToString ();
            }

            // Collect colors
            foreach (IfcStyledItem si in styledItemList)
            {
                // Colours are gathered before any geometry is converted, because
                // ConvertRepresentationItem and ConvertBooleanOperand look items up in
                // mRepItemColorMap while elements are built. Only surface shading colours are
                // used; other style kinds are passed over.
                if (si.Item != null)
                {
                    if (si.Styles != null)
                    {
                        foreach (IfcPresentationStyleAssignment psa in si.Styles)
                        {
                            foreach (IfcPresentationStyleSelect pss in psa.Styles)
                            {
                                if (pss is IfcSurfaceStyle)
                                {
                                    IfcSurfaceStyle ss = pss as IfcSurfaceStyle;
                                    foreach (IfcSurfaceStyleElementSelect sses in ss.Styles)
                                    {
                                        if (sses is IfcSurfaceStyleShading)
                                        {
                                            IfcSurfaceStyleShading ssh = sses as IfcSurfaceStyleShading;
                                            IfcColourRgb cRgb = ssh.SurfaceColour;
                                            // Each IFC colour component is a ratio from 0 to 1,
                                            // scaled to 0 to 255 and rounded by Convert.ToInt32,
                                            // which rounds halves to even. A red of 0.5 gives
                                            // 127.5 and becomes 128; a red of 0.2 gives 51.
                                            int iRed = Convert.ToInt32 (cRgb.Red.Value.Value * 255.0);
                                            int iGreen = Convert.ToInt32 (cRgb.Green.Value.Value * 255.0);
                                            int iBlue = Convert.ToInt32 (cRgb.Blue.Value.Value * 255.0);
                                            // Pure black is skipped. Such an item gets no entry,
                                            // so its element falls back to the colour chosen by
                                            // ColorByType.
                                            if (iRed > 0 || iGreen > 0 || iBlue > 0)
                                            {
                                                // When several styled items or shading styles refer
                                                // to the same representation item, the first colour
                                                // found is kept.
                                                if (!mRepItemColorMap.ContainsKey (si.Item))
                                                {
                                                    mRepItemColorMap.Add (si.Item, Color.FromArgb (iRed, iGreen, iBlue));
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }


            int lastProgressValue = 0;
            // Progress advances by an equal share per element. With 200 elements the step is 0.5,
            // so the integer value changes, and an event is raised, on every second element: 1, 2
            // and so on up to 100. With an empty list the step is infinite, but the loop never
            // runs.
            float progressIncrement = 100F / elementList.Count;
            float progressValue = 0;

            // Setup element
            foreach (IfcElement element in elementList)
            {
                try
                {
                    // The geometry methods append to mRepresentationType and mProfileDefName and
                    // overwrite mCurrentColor while this element converts. Without this reset,
                    // text and colour would carry over from the previous element.
                    mRepresentationType = String.Empty;
                    mProfileDefName = String.Empty;
                    mCurrentColor = null;

                    // Reject if aggregate
                    bool elementIsAssembly = false;
                    // An element counts as an assembly when some IfcRelAggregates names it, by
                    // GlobalId text, as its relating object. The scan runs over every aggregation
                    // relation for each element.
                    foreach (IfcRelAggregates relAggregates in relAggregatesList)
                    {
                        if (relAggregates.RelatingObject.GlobalId.Value == element.GlobalId.Value)
                        {
                            elementIsAssembly = true;
                            break;
                        }
                    }

                    // ConvertElement returns null both for excluded fasteners and for aggregating
                    // elements without geometry. In the second case it has already registered an
                    // Assembly in mAssemblyMap.
                    Entity entity = ConvertElement (element, elementIsAssembly);

                    if (entity != null)
                    {
                        // Only elements that produced an entity enter mElementMap. The
                        // aggregation, void, fill and relationship passes therefore skip elements
                        // that failed or were excluded, without a message.
                        mElementMap.Add (element, entity);
                        mModel.AddEntity (entity);

                        // The element's own declared attributes are attached first.
                        // AssignAttributeCollection never overwrites an existing attribute, so
                        // these values win over same-named values from property sets handled
                        // later.
                        AttributeCollection atts = ConvertElementProperties (element);
                        AssignAttributeCollection (atts, element);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while converting one element, including NotImplementedException
                    // for unsupported geometry, is recorded as a message naming its IFC type and
                    // GlobalId. Conversion then continues with the next element.
                    string message = String.Format ("Cannot convert {0} GlobalId=\"{1}\" with: {2}", element.GetType ().Name, element.GlobalId.Value, ex.Message);
                    mMessages.Add (message);
                }

                progressValue += progressIncrement;
                if ((int)progressValue != lastProgressValue)
                {
                    lastProgressValue = (int)progressValue;
                    // ReportProgress is called only when the integer percentage changes, which
                    // keeps events to about one per percent however many elements there are.
                    ReportProgress (lastProgressValue);
                }
            }

            // Setup assembly
            foreach (IfcElementAssembly elementAsm in elementAsmList)
            {
                // Every IfcElementAssembly becomes an empty Assembly, registered both in the model
                // and in mAssemblyMap. Its member entities are attached in the aggregation pass
                // that follows.
                Assembly assembly = new Assembly (mModel);
                mModel.AddAssembly (assembly);
                mAssemblyMap.Add (elementAsm, assembly);

                assembly.SetAttribute<string> ("GlobalId", elementAsm.GlobalId.Value);
                // InstanceID is derived from the GlobalId through ToGuid, the same derivation used
                // for entities and for the model identifier.
                assembly.InstanceID = ToGuid (elementAsm.GlobalId.Value).ToString ();

                // Name and Description are optional, so each attribute is set only when the value
                // is present.
                if (elementAsm.Name != null)
                    assembly.SetAttribute<string> ("Name", elementAsm.Name.Value.Value);

                if (elementAsm.Description != null)
                    assembly.SetAttribute<string> ("Description", elementAsm.Description.Value.Value);
            }

            // Aggregates
            foreach (IfcRelAggregates relAggregates in relAggregatesList)
            {
                // This pass runs after both maps are filled, so a relation can attach members to
                // an IfcElementAssembly or to an aggregating element that ConvertElement turned
                // into an assembly. Relations whose relating object has no Assembly, such as
                // spatial structures, are passed over.
                if (relAggregates.RelatingObject is IfcElement)
                {
                    IfcElement firstElement = relAggregates.RelatingObject as IfcElement;

                    if (mAssemblyMap.ContainsKey (firstElement))
                    {
                        Assembly assembly = mAssemblyMap[firstElement];

                        foreach (IfcObject el in relAggregates.RelatedObjects)
                        {
                            if (el is IfcElement)
                            {
                                // Members that did not become entities are skipped without a
                                // message. This covers members that failed, excluded fasteners,
                                // and members that are themselves assemblies.
                                if (mElementMap.ContainsKey (el as IfcElement))
                                {
                                    Entity entity = mElementMap[el as IfcElement];
                                    assembly.AddEntity (entity);
                                }
                            }
                            else
                            {
                                // A member that is not an element only adds a message. The
                                // remaining members of the same relation are still processed.
                                mMessages.Add ("IfcRelAggregates expected to contain elements");
                            }
                        }
                    }
                }
            }

            //
            // Collect void map from building element
            //
            Dictionary<IfcElement, string> buildingElementVoidMap = new Dictionary<IfcElement, string>();
            foreach (IfcRelVoidsElement relVoids in relVoidsList)
            {
                string openingElements = null;
                // Each building element collects the GlobalIds of the openings that void it into
                // one comma-separated string. The first opening starts the string and later ones
                // are appended after a comma, so openings A, B and C on one wall give "A,B,C" in
                // relation order.
                if (buildingElementVoidMap.TryGetValue(relVoids.RelatingBuildingElement, out openingElements))
                {
                    openingElements += ",";
                    openingElements += relVoids.RelatedOpeningElement.GlobalId.Value;
                    buildingElementVoidMap[relVoids.RelatingBuildingElement] = openingElements;
                }
                else
                {
                    buildingElementVoidMap.Add(relVoids.RelatingBuildingElement, relVoids.RelatedOpeningElement.GlobalId.Value);
                }
            }
            // Assign void IDs
            if (buildingElementVoidMap.Count > 0)
            {
                // The VoidElements definition is created only when at least one void relation
                // exists. The attribute is set only on building elements that became entities.
                AttributeDefinition voidElements = mModel.AddAttributeDefinition("VoidElements", typeof(string));
                foreach (IfcElement buildingElement in buildingElementVoidMap.Keys)
                {
                    Entity buildingELementEntity = null ;
                    if (mElementMap.TryGetValue(buildingElement, out buildingELementEntity))
                    {
                        buildingELementEntity.Attributes.Add(voidElements,
                            buildingElementVoidMap[buildingElement]);
                    }
                }
            }

            //
            // Collect element map from opening element
            //
            Dictionary<IfcOpeningElement, string> openingElementMap = new Dictionary<IfcOpeningElement, string>();
            // Same pattern as the void map, but keyed by opening. Each opening gathers the
            // GlobalIds of the elements that fill it.
            foreach (IfcRelFillsElement fillElement in relFillsList)
            {
                string fillElements = null;
                if (openingElementMap.TryGetValue(fillElement.RelatingOpeningElement, out fillElements))
                {
                    fillElements += ",";
                    fillElements += fillElement.RelatedBuildingElement.GlobalId.Value;
                    openingElementMap[fillElement.RelatingOpeningElement] = fillElements;
                }
                else
                {
                    openingElementMap.Add(fillElement.RelatingOpeningElement, fillElement.RelatedBuildingElement.GlobalId.Value);
                }
            }
            // Assign fill IDs
            if (openingElementMap.Count > 0)
            {
                // Openings are IfcElements. When they carry a representation they are converted
                // like any other element, so FillElements lands on the opening's own entity.
                AttributeDefinition fillElements = mModel.AddAttributeDefinition("FillElements", typeof(string));
                foreach (IfcOpeningElement openingElement in openingElementMap.Keys)
                {
                    Entity openingEntity = null;
                    if (mElementMap.TryGetValue(openingElement, out openingEntity))
                    {
                        openingEntity.Attributes.Add (fillElements, openingElementMap[openingElement]);
                    }
                }
            }


            // Process relationships
            foreach (IfcRelationship relationship in relationshipList)
            {
                // Each relationship is handled in its own try block, so one bad relation only adds
                // a message and the others still apply.
                try
                {
                    AttributeCollection relAtts = null;
                    if (relationship is IfcRelDefinesByProperties)
                    {
                        IfcRelDefinesByProperties relDefProps = relationship as IfcRelDefinesByProperties;

                        // A relation without related objects is reported as a message instead of
                        // being applied.
                        if (relDefProps.RelatedObjects == null)
                            throw new Exception (String.Format ("IfcRelDefinesByProperties #{0} with no related objects", relDefProps.Number));

                        // The converted attributes go to every related object that is already an
                        // entity or an assembly. Related objects found in neither map receive
                        // nothing.
                        relAtts = ConvertRelDefinesByProperties (relDefProps);
                        AssignAttributeCollection (relAtts, relDefProps.RelatedObjects);
                    }
                    else if (relationship is IfcRelAssociatesMaterial)
                    {
                        IfcRelAssociatesMaterial relAssocMat = relationship as IfcRelAssociatesMaterial;

                        if (relAssocMat.RelatedObjects == null)
                            throw new Exception (String.Format ("IfcRelAssociatesMaterial #{0} with no related objects", relAssocMat.Number));


                        // Material attributes follow the same path as property sets. Values
                        // already on an entity, including values from property sets processed
                        // earlier in this loop, are kept.
                        relAtts = ConvertRelAssociatesMaterial (relAssocMat);
                        AssignAttributeCollection (relAtts, relAssocMat.RelatedObjects);
                    }
                    else if (relationship is IfcRelDefinesByType)
                {
                        // Type relations are only checked for related objects; no attributes are
                        // taken from the type.
                        IfcRelDefinesByType relDefByType = relationship as IfcRelDefinesByType;

                        if (relDefByType.RelatedObjects == null)
                            throw new Exception(String.Format("IfcRelDefinesByType #{0} with no related objects", relDefByType.Number));
                    }
                }
                catch (Exception ex)
                {
                    // The message names the relationship type and its STEP entity number, so the
                    // failing relation can be found in the file.
                    string message = String.Format ("Cannot convert {0}, entity number {1}, with: {2}",
                        relationship.GetType ().Name, relationship.Number, ex.Message);
                    mMessages.Add (message);
                }
            }

            // The returned count is the number of non-assembly elements found, including those
            // that were excluded, failed or became assemblies. It is not the number of entities
            // created.
            elementCount = elementList.Count;
        }

        /// <summary>
        /// Raises ProgressEvent with the given percentage when at least one handler is attached.
        /// Without subscribers the call does nothing.
        /// </summary>
        void ReportProgress (int progressValue)
        {
            if (ProgressEvent != null)
            {
                // Report progress ...
                ProgressEvent (this, new System.ComponentModel.ProgressChangedEventArgs (progressValue, null));
            }
        }

        /// <summary>
        /// Reflects over the public properties of the element's runtime type and keeps only those
        /// declared by that exact type. Properties inherited from IfcElement and its bases, such as
        /// GlobalId and Name, are therefore not repeated here; ConvertElement sets those
        /// separately.
        /// </summary>
        AttributeCollection ConvertElementProperties (IfcElement element)
        {
            // Get list of element properties
            AttributeCollection attCol = new AttributeCollection ();

            Type tp = element.GetType ();
            PropertyInfo[] attProps = tp.GetProperties ();
            foreach (PropertyInfo propInfo in attProps)
            {
                if (propInfo.DeclaringType == tp)
                {
                    // .. then get property value
                    object val = propInfo.GetValue (element, null);

                    if (val != null)
                    {
                        // Enum values are stored as their names and IfcValue wrappers are
                        // unwrapped by ConvertValue. Any other non-null object is stored as it is.
                        // A value ConvertValue cannot map becomes null and is then dropped by
                        // AddAttributeToCollection.
                        if (val.GetType ().IsEnum)
                        {
                            val = val.ToString ();
                        } // enum
                        else if (val is IfcValue)
                        {
                            val = ConvertValue (val as IfcValue);
                        } // value

                        AddAttributeToCollection (propInfo.Name, val, attCol);
                    } // val
                } // tp
            } // attProp

            return attCol;
        }

        /// <summary>
        /// Reads every unit in the project's unit assignment and stores the factor for length,
        /// area, volume, plane angle and mass in the converter's factor fields. Other unit types
        /// are recognised but have no effect, and derived units are skipped. A factor whose unit
        /// type is not listed keeps its earlier value.
        /// </summary>
        void SetProjectProperties (IfcProject project)
        {
            foreach (IfcUnit unit in project.UnitsInContext.Units)
            {
                IfcUnitEnum unitEnum = IfcUnitEnum.USERDEFINED;
                // The defaults are overwritten by GetUnitConversion for every SI or
                // conversion-based unit.
                double factor = 1.0;

                if ((unit is IfcSIUnit) || (unit is IfcConversionBasedUnit))
                {
                    // SIUnit || ConversionBasedUnit

                    GetUnitConversion (unit, ref unitEnum, ref factor);
                    switch (unitEnum)
                    {
                        case IfcUnitEnum.LENGTHUNIT:
                            mLengthFactor = factor;
                            break;
                        case IfcUnitEnum.AREAUNIT:
                            mAreaFactor = factor;
                            break;
                        case IfcUnitEnum.VOLUMEUNIT:
                            mVolumeFactor = factor;
                            break;
                        case IfcUnitEnum.PLANEANGLEUNIT:
                            mPlaneAngleFactor = factor;
                            break;
                        case IfcUnitEnum.SOLIDANGLEUNIT:
                            break;
                        case IfcUnitEnum.TIMEUNIT:
                            break;
                        case IfcUnitEnum.ELECTRICCURRENTUNIT:
                            break;
                        case IfcUnitEnum.ELECTRICVOLTAGEUNIT:
                            break;
                        case IfcUnitEnum.ELECTRICRESISTANCEUNIT:
                            break;
                        case IfcUnitEnum.POWERUNIT:
                            break;
                        case IfcUnitEnum.FORCEUNIT:
                            break;
                        case IfcUnitEnum.MASSUNIT:
                            mMassFactor = factor;
                            break;
                        case IfcUnitEnum.THERMODYNAMICTEMPERATUREUNIT:
                            break;
                        case IfcUnitEnum.PRESSUREUNIT:
                            break;
                        case IfcUnitEnum.LUMINOUSFLUXUNIT:
                            break;
                        case IfcUnitEnum.LUMINOUSINTENSITYUNIT:
                            break;
                        case IfcUnitEnum.ILLUMINANCEUNIT:
                            break;
                        case IfcUnitEnum.FREQUENCYUNIT:
                            break;
                        default:
                            break;
                    }

                }
                else if (unit is IfcDerivedUnit)
                {
                    // DerivedUnit
                }
            }
        }

        /// <summary>
        /// Computes the factor that turns a value in the given unit into the internal unit:
        /// millimetres for length, square and cubic millimetres for area and volume, degrees for
        /// plane angle and kilograms for mass. Other supported SI units get 1. The unit type is
        /// reported through unitEnum. Conversion-based units recurse on their base unit.
        /// Unsupported prefixes or value kinds throw NotImplementedException, which leaves
        /// SetProjectProperties and, with no catch on the way, ConvertIfcList too.
        /// </summary>
        void GetUnitConversion (IfcUnit unit, ref IfcUnitEnum unitEnum, ref double factor)
        {
            if (unit is IfcSIUnit)
            {
                IfcSIUnit si = unit as IfcSIUnit;

                // Units given with explicit dimensional exponents are not handled and throw.
                if (si.Dimensions != null)
                    throw new NotImplementedException ();

                unitEnum = si.UnitType;

                if ((si.UnitType == IfcUnitEnum.LENGTHUNIT) && (si.Name == IfcSIUnitName.METRE))
                {
                    // A metre is 1000 mm, so METRE gives 1000, a MILLI prefix gives 1 and a CENTI
                    // prefix gives 10. A length of 2.5 in a metre file becomes 2500. Any other
                    // prefix throws.
                    factor = 1000.0;
                    if (si.Prefix.HasValue)
                    {
                        if (si.Prefix.Value == IfcSIPrefix.MILLI)
                            factor = 1.0;
                        else if (si.Prefix.Value == IfcSIPrefix.CENTI)
                            factor = 10.0;
                        else
                            throw new NotImplementedException ();
                    }

                }
                else if ((si.UnitType == IfcUnitEnum.AREAUNIT) && (si.Name == IfcSIUnitName.SQUARE_METRE))
                {
                    // Area factors are the squares of the length factors: 1,000,000 for square
                    // metres, 100 for square centimetres and 1 for square millimetres.
                    factor = 1000000.0;
                    if (si.Prefix.HasValue)
                    {
                        if (si.Prefix.Value == IfcSIPrefix.MILLI)
                            factor = 1.0;
                        else if (si.Prefix.Value == IfcSIPrefix.CENTI)
                            factor = 100.0;
                        else
                            throw new NotImplementedException ();
                    }
                }
                else if ((si.UnitType == IfcUnitEnum.VOLUMEUNIT) && (si.Name == IfcSIUnitName.CUBIC_METRE))
                {
                    // Volume factors are the cubes of the length factors: 1e9 for cubic metres,
                    // 1000 for cubic centimetres and 1 for cubic millimetres.
                    factor = 1000000000.0;
                    if (si.Prefix.HasValue)
                    {
                        if (si.Prefix.Value == IfcSIPrefix.MILLI)
                            factor = 1.0;
                        else if (si.Prefix.Value == IfcSIPrefix.CENTI)
                            factor = 1000.0;
                        else
                            throw new NotImplementedException ();
                    }
                }
                else if ((si.UnitType == IfcUnitEnum.PLANEANGLEUNIT) && (si.Name == IfcSIUnitName.RADIAN))
                {
                    // Radians are converted to degrees, so an angle of π/2 times this factor gives
                    // 90. Prefixed radians throw.
                    factor = 180 / Math.PI;
                    if (si.Prefix.HasValue)
                    {
                        throw new NotImplementedException ();
                    }
                }
                else if ((si.UnitType == IfcUnitEnum.TIMEUNIT) && (si.Name == IfcSIUnitName.SECOND))
                {
                    factor = 1.0;
                    if (si.Prefix.HasValue)
                    {
                        throw new NotImplementedException ();
                    }
                }
                else if ((si.UnitType == IfcUnitEnum.ELECTRICCURRENTUNIT) && (si.Name == IfcSIUnitName.AMPERE))
                {
                    factor = 1.0;
                    if (si.Prefix.HasValue)
                    {
                        throw new NotImplementedException ();
                    }
                }
                else if ((si.UnitType == IfcUnitEnum.LUMINOUSINTENSITYUNIT) && (si.Name == IfcSIUnitName.CANDELA))
                {
                    factor = 1.0;
                    if (si.Prefix.HasValue)
                    {
                        throw new NotImplementedException ();
                    }
                }
                else if ((si.UnitType == IfcUnitEnum.ILLUMINANCEUNIT) && (si.Name == IfcSIUnitName.LUX))
                {
                    factor = 1.0;
                    if (si.Prefix.HasValue)
                    {
                        throw new NotImplementedException ();
                    }
                }
                else if ((si.UnitType == IfcUnitEnum.THERMODYNAMICTEMPERATUREUNIT) && (si.Name == IfcSIUnitName.DEGREE_CELSIUS))
                {
                    factor = 1.0;
                    if (si.Prefix.HasValue)
                    {
                        throw new NotImplementedException ();
                    }
                }
                else if ((si.UnitType == IfcUnitEnum.PRESSUREUNIT) && (si.Name == IfcSIUnitName.PASCAL))
                {
                    factor = 1.0;
                    if (si.Prefix.HasValue)
                    {
                        throw new NotImplementedException ();
                    }
                }
                else if ((si.UnitType == IfcUnitEnum.MASSUNIT) && (si.Name == IfcSIUnitName.GRAM))
                {
                    // Mass is converted to kilograms: GRAM gives 0.001 and a KILO-prefixed gram
                    // gives 1. Other prefixes throw.
                    factor = 1 / 1000.0;
                    if (si.Prefix.HasValue)
                    {
                        if (si.Prefix.Value == IfcSIPrefix.KILO)
                            factor = 1.0;
                        else
                            throw new NotImplementedException ();
                    }
                }
                else if ((si.UnitType == IfcUnitEnum.SOLIDANGLEUNIT) && (si.Name == IfcSIUnitName.STERADIAN))
                {
                    factor = 1;
                    if (si.Prefix.HasValue)
                    {
                        throw new NotImplementedException ();
                    }
                }
                else if ((si.UnitType == IfcUnitEnum.LUMINOUSFLUXUNIT) && (si.Name == IfcSIUnitName.LUMEN))
                {
                    factor = 1;
                    if (si.Prefix.HasValue)
                    {
                        throw new NotImplementedException ();
                    }
                }
                else if ((si.UnitType == IfcUnitEnum.FREQUENCYUNIT) && (si.Name == IfcSIUnitName.HERTZ))
                {
                    factor = 1;
                    if (si.Prefix.HasValue)
                    {
                        throw new NotImplementedException ();
                    }
                }
                else if ((si.UnitType == IfcUnitEnum.FORCEUNIT) && (si.Name == IfcSIUnitName.NEWTON))
                {
                    factor = 1;
                    if (si.Prefix.HasValue)
                    {
                        throw new NotImplementedException ();
                    }
                }
                else if ((si.UnitType == IfcUnitEnum.POWERUNIT) && (si.Name == IfcSIUnitName.WATT))
                {
                    factor = 1;
                    if (si.Prefix.HasValue)
                    {
                        throw new NotImplementedException ();
                    }
                }
                else if ((si.UnitType == IfcUnitEnum.ELECTRICVOLTAGEUNIT) && (si.Name == IfcSIUnitName.VOLT))
                {
                    factor = 1;
                    if (si.Prefix.HasValue)
                    {
                        throw new NotImplementedException ();
                    }
                }
                else if ((si.UnitType == IfcUnitEnum.ELECTRICRESISTANCEUNIT) && (si.Name == IfcSIUnitName.OHM))
                {
                    factor = 1;
                    if (si.Prefix.HasValue)
                    {
                        throw new NotImplementedException ();
                    }
                }
                else
                {
                    // Any SI unit whose type and name pair is not matched above keeps a factor of
                    // 1.
                    factor = 1.0;
                }
            }
            else if (unit is IfcConversionBasedUnit)
            {
                IfcConversionBasedUnit cu = unit as IfcConversionBasedUnit;

                double dimFactor = 1.0;
                IfcUnitEnum dimUnitEnum = IfcUnitEnum.USERDEFINED;
                // The base unit is resolved first and its factor multiplied by the conversion
                // value. An inch defined as 0.0254 metre has a base factor of 1000, so 1000 ×
                // 0.0254 = 25.4 and inch values become millimetres. A degree defined as about
                // 0.01745 radian gives about 1, so degree values pass through almost unchanged.
                GetUnitConversion (cu.ConversionFactor.UnitComponent, ref dimUnitEnum, ref dimFactor);
                // Debug.Assert checks, in debug builds only, that the base unit has the same unit
                // type as the conversion-based unit.
                System.Diagnostics.Debug.Assert (dimUnitEnum == cu.UnitType);

                unitEnum = cu.UnitType;

                // The conversion value can arrive as several measure types. Each is multiplied the
                // same way, and any other type throws.
                if (cu.ConversionFactor.ValueComponent is IfcRatioMeasure)
                {
                    IfcRatioMeasure ratio = (IfcRatioMeasure)cu.ConversionFactor.ValueComponent;
                    factor = dimFactor * ratio.Value;
                }
                else if (cu.ConversionFactor.ValueComponent is IfcReal)
                {
                    IfcReal real = (IfcReal)cu.ConversionFactor.ValueComponent;
                    factor = dimFactor * real.Value;
                }
                else if (cu.ConversionFactor.ValueComponent is IfcPlaneAngleMeasure)
                {
                    IfcPlaneAngleMeasure planeAngle = (IfcPlaneAngleMeasure)cu.ConversionFactor.ValueComponent;
                    factor = dimFactor * planeAngle.Value;
                }
                else if (cu.ConversionFactor.ValueComponent is IfcLengthMeasure)
                {
                    IfcLengthMeasure length = (IfcLengthMeasure)cu.ConversionFactor.ValueComponent;
                    factor = dimFactor * length.Value;
                }
                else if (cu.ConversionFactor.ValueComponent is IfcForceMeasure)
                {
                    IfcForceMeasure force = (IfcForceMeasure)cu.ConversionFactor.ValueComponent;
                    factor = dimFactor * force.Value;
                }
                else if (cu.ConversionFactor.ValueComponent is IfcPressureMeasure)
                {
                    IfcPressureMeasure pressure = (IfcPressureMeasure)cu.ConversionFactor.ValueComponent;
                    factor = dimFactor * pressure.Value;
                }
                else
                    throw new NotImplementedException ();
            }
        }

        /// <summary>
        /// Assign AttributeCollection to each IfcRoot in list
        /// </summary>
        void AssignAttributeCollection (AttributeCollection atts, params IfcRoot[] objects)
        {
            // A null collection is ignored. Definitions already present on the target are kept, so
            // the first value assigned for a definition wins.
            if (atts != null)
            {
                foreach (IfcRoot obj in objects)
                {
                    // Elements
                    if ((obj is IfcElement) && (mElementMap.ContainsKey (obj as IfcElement)))
                    {
                        Entity entity = mElementMap[obj as IfcElement];
                        foreach (KeyValuePair<AttributeDefinition, object> kvp in atts)
                        {
                            if (!entity.Attributes.ContainsKey (kvp.Key))
                            {
                                entity.Attributes.Add (kvp.Key, kvp.Value);
                            }
                        }
                    }

                    // Assemblies
                    else if ((obj is IfcElement) && (mAssemblyMap.ContainsKey (obj as IfcElement)))
                    {
                        Assembly assembly = mAssemblyMap[obj as IfcElement];
                        foreach (KeyValuePair<AttributeDefinition, object> kvp in atts)
                        {
                            if (!assembly.Attributes.ContainsKey (kvp.Key))
                            {
                                assembly.Attributes.Add (kvp.Key, kvp.Value);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A single material becomes "Material", and a material list becomes "Material0",
        /// "Material1" and so on in list order. Each layer of a layer set, given directly or
        /// through a usage, becomes "MaterialLayerN" with its material name and
        /// "MaterialLayerThicknessN" with its thickness. Any other material selection gives an
        /// empty collection.
        /// </summary>
        AttributeCollection ConvertRelAssociatesMaterial (IfcRelAssociatesMaterial ram)
        {
            AttributeCollection attCol = new AttributeCollection ();
            if (ram.RelatingMaterial is IfcMaterial)
            {
                IfcMaterial mat = ram.RelatingMaterial as IfcMaterial;
                AddAttributeToCollection ("Material", mat.Name.Value, attCol);
            }
            else if (ram.RelatingMaterial is IfcMaterialList)
            {
                IfcMaterialList matLst = ram.RelatingMaterial as IfcMaterialList;
                for (int i = 0; i < matLst.Materials.Length; i++)
                {
                    IfcMaterial mat = matLst.Materials[i];
                    AddAttributeToCollection ("Material" + i, mat.Name.Value, attCol);
                }
            }
            else if (ram.RelatingMaterial is IfcMaterialLayerSetUsage)
            {
                IfcMaterialLayerSetUsage matLyrSetUsage = ram.RelatingMaterial as IfcMaterialLayerSetUsage;
                for (int i = 0; i < matLyrSetUsage.ForLayerSet.MaterialLayers.Length; i++)
                {
                    IfcMaterialLayer lyr = matLyrSetUsage.ForLayerSet.MaterialLayers[i];
                    if (lyr.Material != null)
                        AddAttributeToCollection("MaterialLayer" + i, lyr.Material.Name.Value, attCol);

                    // Layer thickness is scaled by the length factor, so a 0.2 layer in a metre
                    // file is stored as a Length of 200. A layer without a material still gets its
                    // thickness attribute.
                    Length lyrThickness = (Length)ConvertLengthMeasure(lyr.LayerThickness.Value);
                    AddAttributeToCollection("MaterialLayerThickness" + i, lyrThickness, attCol);
                }
            }
            else if (ram.RelatingMaterial is IfcMaterialLayerSet)
            {
                IfcMaterialLayerSet matLyrSetUsage = ram.RelatingMaterial as IfcMaterialLayerSet;
                for (int i = 0; i < matLyrSetUsage.MaterialLayers.Length; i++)
                {
                    IfcMaterialLayer lyr = matLyrSetUsage.MaterialLayers[i];
                    if (lyr.Material != null)
                        AddAttributeToCollection("MaterialLayer" + i, lyr.Material.Name.Value, attCol);

                    Length lyrThickness = (Length)ConvertLengthMeasure(lyr.LayerThickness.Value);
                    AddAttributeToCollection("MaterialLayerThickness" + i, lyrThickness, attCol);
                }
            }

            return attCol;
        }

        /// <summary>
        /// Property sets and element quantities each produce a collection. Any other property
        /// definition throws, and the relationship loop records that as a message.
        /// </summary>
        AttributeCollection ConvertRelDefinesByProperties (IfcRelDefinesByProperties rdbp)
        {
            AttributeCollection atts = null;
            if (rdbp.RelatingPropertyDefinition is IfcPropertySet)
            {
                atts = ConvertPropertySet (rdbp.RelatingPropertyDefinition as IfcPropertySet);
            }
            else if (rdbp.RelatingPropertyDefinition is IfcElementQuantity)
            {
                atts = ConvertElementQuantity (rdbp.RelatingPropertyDefinition as IfcElementQuantity);
            } 
            else
            {
                throw new NotImplementedException ();
            }

            return atts;
        }

        /// <summary>
        /// Areas, lengths, volumes and weights are scaled by the project unit factors and returned
        /// as the typed Area, Length, Volume and Mass values. Counts and times are returned as raw
        /// numbers, and other quantity kinds throw. An area of 0.5 in square metres becomes 0.5 ×
        /// 1,000,000 = 500,000.
        /// </summary>
        object ConvertPhysicalQuantity (IfcPhysicalQuantity physicalQuantity)
        {
            object val = null;
            if (physicalQuantity is IfcQuantityArea)
            {
                IfcQuantityArea area = physicalQuantity as IfcQuantityArea;
                Area val_Area = (Area)(mAreaFactor * area.AreaValue.Value);
                val = val_Area;
            }
            else if (physicalQuantity is IfcQuantityCount)
            {
                IfcQuantityCount count = physicalQuantity as IfcQuantityCount;
                val = count.CountValue.Value;
            }
            else if (physicalQuantity is IfcQuantityLength)
            {
                IfcQuantityLength len = physicalQuantity as IfcQuantityLength;
                Length val_Length = (Length) ConvertLengthMeasure(len.LengthValue);
                val = val_Length;
            }
            else if (physicalQuantity is IfcQuantityTime)
            {
                IfcQuantityTime time = physicalQuantity as IfcQuantityTime;
                val = time.TimeValue.Value;
            }
            else if (physicalQuantity is IfcQuantityVolume)
            {
                IfcQuantityVolume vol = physicalQuantity as IfcQuantityVolume;
                Volume val_Volume = (Volume)(mVolumeFactor * vol.VolumeValue.Value);
                val = val_Volume;
            }
            else if (physicalQuantity is IfcQuantityWeight)
            {
                IfcQuantityWeight weight = physicalQuantity as IfcQuantityWeight;
                Mass val_Mass = (Mass) (mMassFactor * weight.WeightValue.Value);
                val = val_Mass;
            }
            else
                throw new NotImplementedException ();

            return val;
        }

        /// <summary>
        /// Each simple quantity becomes an attribute named after the quantity. Every part of a
        /// complex quantity is added under the complex quantity's own name; because
        /// AddAttributeToCollection keeps the first value per name and value type, later parts of
        /// the same type do not replace earlier ones.
        /// </summary>
        AttributeCollection ConvertElementQuantity (IfcElementQuantity elementQuantity)
        {
            AttributeCollection attCol = new AttributeCollection ();

            foreach (IfcPhysicalQuantity q in elementQuantity.Quantities)
            {
                if (q is IfcPhysicalSimpleQuantity)
                {
                    object val = ConvertPhysicalQuantity (q);
                    if (val != null)
                        AddAttributeToCollection (q.Name.Value, val, attCol);
                }
                else if (q is IfcPhysicalComplexQuantity)
                {
                    IfcPhysicalComplexQuantity cq = q as IfcPhysicalComplexQuantity;

                    foreach (IfcPhysicalQuantity pq in cq.HasQuantities)
                    {
                        object val = ConvertPhysicalQuantity (pq);
                        if (val != null)
                            AddAttributeToCollection (q.Name.Value, val, attCol);
                    }
                }
            }

            return attCol;
        }

        /// <summary>
        /// Unwraps an IfcValue by category: measures, simple values and derived measures each go to
        /// their own converter. Any other value gives null, which callers treat as no attribute.
        /// </summary>
        object ConvertValue (IfcValue value)
        {
            if (value is IfcMeasureValue)
                return ConvertMeasureValue (value as IfcMeasureValue);
            else if (value is IfcSimpleValue)
                return ConvertSimpleValue (value as IfcSimpleValue);
            else if (value is IfcDerivedMeasureValue)
                return ConvertDerivedMeasureValue (value as IfcDerivedMeasureValue);
            else
                return null;
        }

        /// <summary>
        /// Only the nominal value of a single-value property is converted.
        /// </summary>
        object ConvertPropertySingleValue (IfcPropertySingleValue psv)
        {
            return ConvertValue (psv.NominalValue);
        }

        /// <summary>
        /// Single values are unwrapped, enumerated values are joined into one string, complex
        /// properties are flattened recursively into the same collection, and reference values are
        /// supported only for materials. Any other property kind throws NotImplementedException
        /// naming its type, which abandons the whole property set for that relationship.
        /// </summary>
        void ConvertProperty (IfcProperty property, AttributeCollection atts)
        {
            if (property is IfcPropertySingleValue)
            {
                object val = ConvertPropertySingleValue (property as IfcPropertySingleValue);
                if (val != null)
                    AddAttributeToCollection (property.Name.Value, val, atts);
            }
            else if (property is IfcPropertyEnumeratedValue)
            {
                IfcPropertyEnumeratedValue pev = property as IfcPropertyEnumeratedValue;
                string val = String.Empty;
                foreach (IfcValue propVal in pev.EnumerationValues)
                {
                    if (propVal != null)
                    {
                        object pevVal = ConvertValue (propVal);
                        // Enumeration values are concatenated without a separator, so "A" and "B"
                        // become "AB". Null entries are skipped, and a result with no text adds no
                        // attribute.
                        val += pevVal.ToString ();
                    }
                }
                if (val != string.Empty)
                {
                    AddAttributeToCollection (property.Name.Value, val, atts);
                }
            }
            else if (property is IfcComplexProperty)
            {
                IfcComplexProperty complex = property as IfcComplexProperty;
                foreach (IfcProperty complexProp in complex.HasProperties)
                {
                    // Nested properties share the parent collection, so a nested property whose
                    // name and value type match an earlier one is dropped.
                    ConvertProperty (complexProp, atts);
                }
            }
            else if (property is IfcPropertyReferenceValue)
            {
                object val = string.Empty;
                IfcPropertyReferenceValue prv = property as IfcPropertyReferenceValue;

                if (prv.PropertyReference is IfcMaterial)
                {
                    IfcMaterial mat = prv.PropertyReference as IfcMaterial;
                    val = mat.Name.Value;
                }
                else
                {
                    // Property references to anything other than a material throw with the
                    // referenced type's name.
                    string msg = string.Format ("Not yet implemented {0} in ConvertProperty", prv.PropertyReference.GetType().Name);
                    throw new NotImplementedException (msg);
                }

                AddAttributeToCollection (prv.Name.Value, val, atts);
            }
            else
            {
                string msg = string.Format ("Not yet implemented {0} in ConvertProperty", property.GetType().Name);
                throw new NotImplementedException (msg);
            }
        }

        /// <summary>
        /// Converts every property of the set, in the set's order, into one new collection.
        /// </summary>
        AttributeCollection ConvertPropertySet (IfcPropertySet ps)
        {
            AttributeCollection attCol = new AttributeCollection ();

            foreach (IfcProperty prop in ps.HasProperties)
            {
                ConvertProperty (prop, attCol);
            }

            return attCol;
        }

        /// <summary>
        /// Looks up or creates a model attribute definition keyed by the name followed by the
        /// value's runtime type name, so one name used with two value types gives two definitions.
        /// A string value named "Material" has the key "MaterialSystem.String". Null values are
        /// ignored, and a definition already in the collection keeps its first value.
        /// </summary>
        void AddAttributeToCollection (string name, object value, AttributeCollection attribCollection)
        {
            if (value != null)
            {
                Type type = value.GetType ();

                string key = name + type;

                AttributeDefinition def = mModel.GetAttributeDefinition (key);
                if (def == null)
                {
                    // The definition is created under the plain name and then given the composite
                    // key, so later GetAttributeDefinition calls with the same name and type find
                    // it.
                    def = mModel.AddUserAttributeDefinition (name, type);
                    def.Key = key;
                }

                if (!attribCollection.ContainsKey (def))
                    attribCollection.Add (def, value);
            }
        }

        /// <summary>
        /// Builds a CoordinateSystem from a 3D or 2D placement, with the origin scaled by the
        /// length factor. Any other placement, including null, gives null. When the axis data is
        /// absent, the coordinate system keeps the axes a new CoordinateSystem starts with.
        /// </summary>
        CoordinateSystem ConvertAxis2Placement (IfcAxis2Placement a2p)
        {
            if (a2p is IfcAxis2Placement3D)
            {
                IfcAxis2Placement3D a2p3 = a2p as IfcAxis2Placement3D;
                CoordinateSystem cs = new CoordinateSystem ();

                if (a2p3.Location != null)
                {
                    cs.Origin = ConvertCartesianPoint3 (a2p3.Location);
                }

                if (a2p3.Axis != null)
                {
                    // With an explicit Z axis, X comes from RefDirection or from DefaultAxisX. Y
                    // is then derived from Z and X, and X is recomputed from Y and Z, so a
                    // reference direction that is not exactly perpendicular to Z is straightened.
                    cs.AxisZ = ConvertDirection (a2p3.Axis);
                    if (a2p3.RefDirection != null) cs.AxisX = ConvertDirection (a2p3.RefDirection);
                    else cs.AxisX = DefaultAxisX (cs.AxisZ);
                    cs.AxisY = (cs.AxisZ * cs.AxisX).GetNormalizedCopy ();
                    cs.AxisX = (cs.AxisY * cs.AxisZ).GetNormalizedCopy ();
                }

                return cs;
            }
            else if (a2p is IfcAxis2Placement2D)
            {
                IfcAxis2Placement2D a2p2 = a2p as IfcAxis2Placement2D;
                CoordinateSystem cs = new CoordinateSystem ();

                if (a2p2.Location != null)
                {
                    cs.Origin = ConvertCartesianPoint3 (a2p2.Location);
                }

                if (a2p2.RefDirection != null)
                {
                    // A 2D placement always lies in the global XY plane: Z is the global Z axis, X
                    // follows RefDirection and Y is derived from both. ConvertCartesianPoint3
                    // gives the 2D location z = 0.
                    cs.AxisZ = Vector3.ZAxis;
                    cs.AxisX = ConvertDirection (a2p2.RefDirection);
                    cs.AxisY = (cs.AxisZ * cs.AxisX).GetNormalizedCopy ();
                }

                return cs;
            }
            else return null;
        }

        /// <summary>
        /// Convert direction to normalized Vector3
        /// </summary>
        Vector3 ConvertDirection (IfcDirection dir)
        {
            // Three ratios are normalised to unit length. Two ratios are returned with z = 0 and
            // are not normalised, so a 2D direction (3, 4) stays (3, 4, 0). Any other count
            // throws. Directions carry no length, so the length factor is not applied.
            switch (dir.DirectionRatios.Length)
            {
                case 3:
                    {
                        Vector3 vec = new Vector3 (dir.DirectionRatios[0], dir.DirectionRatios[1], dir.DirectionRatios[2]);
                        vec = vec.GetNormalizedCopy ();
                        return vec;
                    }
                case 2:
                    return new Vector3 (dir.DirectionRatios[0], dir.DirectionRatios[1], 0.0);
                default:
                    throw new NotImplementedException ();
            }

        }

        /// <summary>
        /// Convert IfcObjectPlacement
        /// </summary>
        CoordinateSystem ConvertObjectPlacement (IfcObjectPlacement op)
        {
            // Resolves a chain of local placements recursively: the parent is resolved first, then
            // the local origin and axes are mapped into the parent's frame. The chain ends when
            // PlacementRelTo is not a local placement, for example null; that returns null and
            // makes the innermost placement absolute. A parent at (1000, 0, 0) with default axes
            // and a child at (0, 500, 0) gives a child origin of (1000, 500, 0).
            if (op is IfcLocalPlacement)
            {
                IfcLocalPlacement localPl = op as IfcLocalPlacement;

                CoordinateSystem parentCs = ConvertObjectPlacement (localPl.PlacementRelTo);

                CoordinateSystem placementCs = ConvertAxis2Placement (localPl.RelativePlacement);

                if (parentCs == null)
                    return placementCs;
                else
                {
                    CoordinateSystem cs = new CoordinateSystem ();
                    cs.Origin = parentCs.PositionLocalToGlobal (placementCs.Origin);
                    cs.AxisX = parentCs.VectorLocalToGlobal (placementCs.AxisX);
                    cs.AxisY = parentCs.VectorLocalToGlobal (placementCs.AxisY);
                    cs.AxisZ = parentCs.VectorLocalToGlobal (placementCs.AxisZ);
                    return cs;
                }
            }
            else
                return null;
        }

        /// <summary>
        /// Collect face bounds, outer bounds first
        /// </summary>
        List<IfcFaceBound> CollectFaceBounds (IfcFaceBound[] fba, ref bool calculateOuter)
        {
            // Outer bounds are placed first so that ConvertFace takes its plane from the first
            // loop. The remaining bounds follow in their original order.
            List<IfcFaceBound> faceBounds = new List<IfcFaceBound> (); // Order matters!

            foreach (IfcFaceBound fb in fba)
            {
                if (fb is IfcFaceOuterBound)
                    faceBounds.Add (fb);
            }

            // The flag is set to true whatever the bounds contain, so ConvertFace always calls
            // OrderLoops.
            calculateOuter = true;

            foreach (IfcFaceBound fb in fba)
            {
                if (!(fb is IfcFaceOuterBound))
                    faceBounds.Add (fb);
            }

            return faceBounds;
        }

        /// <summary>
        /// Reads only the first two coordinates, scaled by the length factor. A third coordinate,
        /// if present, is ignored.
        /// </summary>
        Vector2 ConvertCartesianPoint2 (IfcCartesianPoint cp)
        {
            return new Vector2 (
                ConvertLengthMeasure (cp.Coordinates[0]),
                ConvertLengthMeasure (cp.Coordinates[1]));
        }

        /// <summary>
        /// Every length in the converter passes through here. With a metre file the factor is 1000,
        /// so 0.25 becomes 250.
        /// </summary>
        double ConvertLengthMeasure (IfcLengthMeasure value)
        {
            return mLengthFactor * value.Value;
        }

        /// <summary>
        /// Three coordinates map directly and two coordinates get z = 0. Any other count throws.
        /// </summary>
        Vector3 ConvertCartesianPoint3 (IfcCartesianPoint cp)
        {
            switch (cp.Coordinates.Length)
            {
                case 3:
                    return new Vector3 (
                        ConvertLengthMeasure (cp.Coordinates[0]),
                        ConvertLengthMeasure (cp.Coordinates[1]),
                        ConvertLengthMeasure (cp.Coordinates[2]));
                case 2:
                    return new Vector3 (
                        ConvertLengthMeasure (cp.Coordinates[0]),
                        ConvertLengthMeasure (cp.Coordinates[1]), 0.0);
                default:
                    throw new NotImplementedException ();
            }
        }

        /// <summary>
        /// Returns one Vertex per point object within the given map, so faces converted with the
        /// same map meet at a shared vertex instead of duplicates at equal positions.
        /// </summary>
        Vertex ConvertVertex (IfcCartesianPoint cp, Dictionary<IfcCartesianPoint, Vertex> vertexMap)
        {
            if (vertexMap.ContainsKey (cp))
                return vertexMap[cp]; // Existing
            else
            {
                Vertex newVertex = new Vertex (ConvertCartesianPoint3 (cp));
                vertexMap.Add (cp, newVertex); // New
                return newVertex;
            }
        }

        void OrderLoops (ref List<Loop> loopList)
        {
        }

        /// <summary>
        /// Convert IfcFace
        /// </summary>
        Face ConvertFace (IfcFace f, Dictionary<IfcCartesianPoint, Vertex> vertexMap, Dictionary<string, Edge> edgeMap)
        {
            // Converts one face into a Face whose loops follow the order from CollectFaceBounds.
            // It shares vertices and edges with the other faces of the same shell through
            // vertexMap and edgeMap. Only polygon loops are supported; other loop kinds throw.
            bool calculateOuter = false;
            List<IfcFaceBound> bounds =
                CollectFaceBounds (f.Bounds, ref calculateOuter);

            List<Loop> loopList = new List<Loop> ();
            foreach (IfcFaceBound fb in bounds)
            {
                Loop loop = null;
                IfcLoop bound = fb.Bound;
                var coedgeInfoList = new List<Coedge> ();

                if (bound is IfcPolyLoop)
                {
                    IfcPolyLoop polyLoop = bound as IfcPolyLoop;

                    // A bound with reversed orientation is normalised once: its points are
                    // reversed in place and the flag is set to true. This changes the IFC objects
                    // themselves, so any later reader of this face sees the reversed point order
                    // and a true flag.
                    if (!fb.Orientation)
                    {
                        fb.Orientation = true;
                        polyLoop.Polygon = polyLoop.Polygon.Reverse<IfcCartesianPoint> ().ToArray ();
                    }

                    for (int i = 0; i < polyLoop.Polygon.Length; i++)
                    {
                        IfcCartesianPoint start = polyLoop.Polygon[i];
                        IfcCartesianPoint end = polyLoop.Polygon[(i + 1) % polyLoop.Polygon.Length];

                        // The edge key always runs from the lower to the higher entity number, so
                        // two faces that share a segment find the same edge whichever way they
                        // walk it. Points #12 and #7 give the key "7-12" and an Edge from the #7
                        // vertex to the #12 vertex.
                        IfcCartesianPoint first = start.Number < end.Number ? start : end;
                        IfcCartesianPoint second = start.Number > end.Number ? start : end;

                        Vertex firstVertex = ConvertVertex (first, vertexMap);
                        Vertex secondVertex = ConvertVertex (second, vertexMap);

                        string edgeKey = string.Format ("{0}-{1}", first.Number, second.Number);

                        Edge edge = null;
                        if (edgeMap.ContainsKey (edgeKey))
                            edge = edgeMap[edgeKey];
                        else
                        {
                            edge = new Edge (firstVertex, secondVertex);
                            edgeMap.Add (edgeKey, edge);
                        }

                        Coedge coedge = null;
                        // Orientation is always true at this point, so a coedge is forward when
                        // the loop walks from the lower-numbered point to the higher one, and
                        // reversed otherwise.
                        if ((start == first) == fb.Orientation)
                        {
                            if (edge.ForwardCoedge == null)
                                coedge = new Coedge (loop, edge, Coedge.Direction.Forward);
                            else
                            {
                                // An edge takes at most one forward and one reversed coedge. If
                                // the needed direction is already taken, a new Edge between the
                                // same vertices replaces the map entry. The earlier edge keeps its
                                // existing coedges, and faces converted later pair with the new
                                // one.
                                edgeMap.Remove (edgeKey);
                                edge = new Edge (firstVertex, secondVertex);
                                edgeMap.Add (edgeKey, edge);
                                coedge = new Coedge (loop, edge, Coedge.Direction.Forward);
                            }
                        }
                        else
                        {
                            if (edge.ReversedCoedge == null)
                                coedge = new Coedge (loop, edge, Coedge.Direction.Reversed);
                            else
                            {
                                edgeMap.Remove (edgeKey);
                                edge = new Edge (firstVertex, secondVertex);
                                edgeMap.Add (edgeKey, edge);
                                coedge = new Coedge (loop, edge, Coedge.Direction.Reversed);
                            }
                        }

                        coedgeInfoList.Add (coedge);
                    }
                }
                else
                {
                    throw new NotImplementedException ();
                }

                // The coedges are created before their Loop exists, and the Loop is built here
                // from the collected list.
                loop = new Loop (coedgeInfoList.ToArray ());
                loopList.Add (loop);
            }

            if (calculateOuter)
                OrderLoops (ref loopList);

            // The face plane passes through the first start vertex of the first loop, normally the
            // outer bound. Its normal is computed by Functions.CalculateNormal from that loop's
            // start vertices. A face with no bounds gets a null plane.
            Plane plane = null;
            if (loopList.Count > 0)
            {
                List<Vector3> polyInfoList = new List<Vector3> ();
                foreach (Coedge c in loopList[0].CoedgeList)
                {
                    polyInfoList.Add (c.StartVertex.Position);
                }

                Vector3 normal = Functions.CalculateNormal (polyInfoList);
                plane = new Plane (polyInfoList[0], normal);
            }

            Face newFace = new Face (plane, loopList.ToArray ());
            return newFace;
        }
        
        /// <summary>
        /// Make a ring of faces
        /// </summary>
        void FixShell (IfcFace[] faceArray)
        {
            //
            // Mark non-manifold edges - bolts/windows/doors and so on
            //
            
            Dictionary<Tuple<int, int>, int> allEdges = new Dictionary<Tuple<int, int>, int>();
            // Counts how many polygon segments across all faces use each unordered pair of point
            // numbers. Pairs used more than twice are marked non-manifold and are kept out of the
            // orientation propagation below, since they have no single neighbouring face to match.
            foreach (IfcFace f in faceArray)
            {
                foreach (IfcFaceBound fb in f.Bounds)
                {
                    IfcLoop bound = fb.Bound;
                    
                    if (bound is IfcPolyLoop)
                    {
                        IfcPolyLoop polyLoop = bound as IfcPolyLoop;
                        
                        for (int i = 0; i < polyLoop.Polygon.Length; i++)
                        {
                            int i_1 = (i + 1) % polyLoop.Polygon.Length;
                            
                            int p_i = polyLoop.Polygon[i].Number;
                            int p_i_1 = polyLoop.Polygon[i_1].Number;
                            
                            Tuple<int, int> edge = new Tuple<int, int>(Math.Min(p_i, p_i_1), Math.Max(p_i, p_i_1));
                            if (allEdges.ContainsKey(edge))
                            {
                                allEdges[edge] = allEdges[edge] + 1;
                            }
                            else
                            {
                                allEdges[edge] = 1;
                            }
                        }
                    }
                }
            }
            
            List<Tuple<int, int>> nonManifoldEdges = new List<Tuple<int,int>> ();
            foreach (Tuple<int, int> e in allEdges.Keys)
            {
                if (allEdges[e] > 2)
                {
                    nonManifoldEdges.Add(e);
                }
            }
            
            //
            // Collect regions (shells)
            //
            
            List<IfcFace> unconnectedFaces = new List<IfcFace>(faceArray);
            // Groups faces into connected regions by flood fill. Each region starts from the first
            // face still unconnected, with its oriented segments as the frontier.
            // MakeShellConsistent repeats until a pass attaches no new face, and the region is
            // then oriented outwards. faceArray must not be empty, because the first face is taken
            // without a check.
            List<Tuple<int, int>> coedgeList = new List<Tuple<int,int>>();

            do
            {
                int facesBefore = 0;
                List<IfcFace> lumpFaces = new List<IfcFace>();

                IfcFace seedFace = unconnectedFaces[0];
                lumpFaces.Add(seedFace);
                foreach (Tuple<int, int> edge in GetCoedges(seedFace))
                {
                    // Seed segments are stored in their directed form; only the non-manifold test
                    // uses the sorted pair.
                    Tuple<int, int> edgeMinMax = new Tuple<int, int>(Math.Min(edge.Item1, edge.Item2), Math.Max(edge.Item1, edge.Item2));
                    if (!nonManifoldEdges.Contains(edgeMinMax))
                        coedgeList.Add(edge);
                }
                unconnectedFaces.RemoveAt(0);

                do 
                {
                    // The inner loop ends as soon as a pass removes no face from unconnectedFaces.
                    facesBefore = unconnectedFaces.Count;
                    lumpFaces.AddRange(MakeShellConsistent(coedgeList, unconnectedFaces, nonManifoldEdges));
                }
                while (facesBefore > unconnectedFaces.Count);

                // Orient outwards
                OrientShell(lumpFaces);

            } while(unconnectedFaces.Count > 0);
        }

        /// <summary>
        /// Make shell oriented outwards
        /// </summary>
        void OrientShell(List<IfcFace> faceList)
        {
            // Finds the point with the greatest converted X coordinate in the region, identified
            // by its entity number. A face through that point lies on the region's extreme X side.
            int xmaxPoint = 0;
            double xmax = double.MinValue;
            foreach (IfcFace f in faceList)
            {
                foreach (IfcFaceBound fb in f.Bounds)
                {
                    if (fb.Bound is IfcPolyLoop)
                    {
                        IfcPolyLoop il = fb.Bound as IfcPolyLoop;
                        foreach (IfcCartesianPoint cp in il.Polygon)
                        {
                            double cpx = ConvertLengthMeasure(cp.Coordinates[0]);
                            if (cpx > xmax)
                            {
                                xmaxPoint = cp.Number;
                                xmax = cpx;
                            }
                        }
                    }
                }
            }

            // For each bound containing that point, the normal of its oriented polygon is combined
            // with the X axis through the % operator, and the signed value with the largest
            // magnitude is kept. A negative result flips the orientation of every bound in the
            // region; zero leaves the region unchanged.
            double maxAngle = 0.0;
            foreach (IfcFace f in faceList)
            {
                foreach (IfcFaceBound fb in f.Bounds)
                {
                    if (fb.Bound is IfcPolyLoop)
                    {
                        IfcPolyLoop il = fb.Bound as IfcPolyLoop;
                        IfcCartesianPoint[] polyCp = fb.Orientation
                            ? il.Polygon
                            : il.Polygon.Reverse().ToArray();

                        bool xmaxFaceFound = false;
                        foreach (IfcCartesianPoint cp in polyCp)
                        {
                            if (cp.Number == xmaxPoint)
                            {
                                xmaxFaceFound = true;
                                break;
                            }
                        }

                        if (xmaxFaceFound)
                        {
                            List<Vector3> posList = new List<Vector3>();
                            foreach (IfcCartesianPoint cp in polyCp)
                            {
                                posList.Add(ConvertCartesianPoint3(cp));
                            }

                            Vector3 normal = Functions.CalculateNormal(posList);
                            double angle = normal % Vector3.XAxis;
                            if (Math.Abs(angle) > Math.Abs(maxAngle))
                                maxAngle = angle;
                        }
                    }
                }
            }

            if (maxAngle < 0.0)
            {
                foreach (IfcFace f in faceList)
                {
                    foreach (IfcFaceBound fb in f.Bounds)
                    {
                        fb.Orientation = !fb.Orientation;
                    }
                }
            }
        }

        /// <summary>
        /// Get list of edges with edge orientation
        /// </summary>
        List<Tuple<int, int>> GetCoedges(IfcFace face)
        {
            // Lists directed segments as pairs of point numbers, in the walking direction given by
            // each bound's orientation. A polygon #1, #2, #3 gives (1,2), (2,3), (3,1) when the
            // orientation is true, and (3,2), (2,1), (1,3) when it is false. Bounds that are not
            // polygons contribute nothing.
            List<Tuple<int, int>> coedgeList = new List<Tuple<int, int>>();

            foreach (IfcFaceBound fb in face.Bounds)
            {
                IfcLoop bound = fb.Bound;
                if (bound is IfcPolyLoop)
                {
                    IfcPolyLoop polyLoop = bound as IfcPolyLoop;

                    IfcCartesianPoint[] polyLoopPoints = fb.Orientation
                        ? polyLoop.Polygon 
                        : polyLoop.Polygon.Reverse().ToArray();

                    for (int i = 0; i < polyLoopPoints.Length; i++)
                    {
                        int lower = polyLoopPoints[i].Number;
                        int upper = polyLoopPoints[(i + 1) % polyLoopPoints.Length].Number;

                        coedgeList.Add(new Tuple<int, int>(lower, upper));
                    }
                }
            }

            return coedgeList;
        }

        /// <summary>
        /// Force all the faces in the shell to be consistently oriented
        /// </summary>
        List<IfcFace> MakeShellConsistent (
            List<Tuple<int, int>> coedgeList,
            List<IfcFace> unconnectedFaces,
            List<Tuple<int, int>> nonManifoldEdges)
        {
            // One propagation pass over the unconnected faces, in list order. A face joins the
            // region when one of its raw polygon segments appears in coedgeList in either
            // direction. A face attached earlier in the pass already extends the frontier for
            // faces later in the same pass.
            List<IfcFace> consistentFaces = new List<IfcFace> ();

            foreach (IfcFace f in unconnectedFaces)
            {
                bool connectedFace = false;

                foreach (IfcFaceBound fb in f.Bounds)
                {
                    var bound = fb.Bound;
                    if (bound is IfcPolyLoop)
                    {
                        IfcPolyLoop polyLoop = bound as IfcPolyLoop;

                        for (int i = 0; i < polyLoop.Polygon.Length; i++)
                        {
                            int i_1 = (i + 1) % polyLoop.Polygon.Length;

                            int p_i = polyLoop.Polygon[i].Number;
                            int p_i_1 = polyLoop.Polygon[i_1].Number;

                            Tuple<int, int> edge = new Tuple<int, int>(p_i, p_i_1);
                            // A match in the same direction means the face must be walked
                            // backwards, so its orientation becomes false. A match in the opposite
                            // direction means it already opposes its neighbour, so its orientation
                            // becomes true. When several segments match, the last match decides.
                            if (coedgeList.Contains(edge))
                            {
                                fb.Orientation = false;
                                connectedFace = true;
                            }
                            else
                            {
                                edge = new Tuple<int, int>(p_i_1, p_i);
                                if (coedgeList.Contains(edge))
                                {
                                    fb.Orientation = true;
                                    connectedFace = true;
                                }
                            }
                        }
                    }
                }

                if (connectedFace)
                {
                    consistentFaces.Add(f);

                    // An attached face's oriented segments update the frontier. A segment whose
                    // reverse is pending closes that pair and removes it; any other segment is
                    // added unless it is non-manifold. If the frontier holds (3,5) and the new
                    // face walks 5 to 3, (3,5) is removed and nothing is added.
                    List<Tuple<int, int>> faceEdges = GetCoedges(f);
                    foreach (Tuple<int, int> edge in faceEdges)
                    {
                        Tuple<int, int> oppositeEdge = new Tuple<int, int>(edge.Item2, edge.Item1);
                        if (coedgeList.Contains(oppositeEdge))
                            coedgeList.Remove(oppositeEdge);
                        else
                        {
                            Tuple<int, int> edgeMinMax = new Tuple<int, int>(Math.Min(edge.Item1, edge.Item2), Math.Max(edge.Item1, edge.Item2));
                            if (!nonManifoldEdges.Contains(edgeMinMax))
                                coedgeList.Add(edge);
                        }
                    }
                }
            }

            // Attached faces are removed only after the loop, because unconnectedFaces is being
            // enumerated inside it.
            foreach (IfcFace f in consistentFaces)
                unconnectedFaces.Remove(f);

            return consistentFaces;
        }

        /// <summary>
        /// Convert IfcConnectedFaceSet
        /// </summary>
        Shell ConvertConnectedFaceSet (IfcConnectedFaceSet connectedFaceSet)
        {
            // The vertex and edge maps are shared across all faces of this set, so adjacent faces
            // reuse vertices and pair their coedges on common edges. Different face sets get
            // separate maps.
            List<Face> faceList = new List<Face> ();

            Dictionary<IfcCartesianPoint, Vertex> vertexMap = new Dictionary<IfcCartesianPoint, Vertex> ();
            Dictionary<string, Edge> edgeMap = new Dictionary<string, Edge> ();

            foreach (IfcFace f in connectedFaceSet.CfsFaces)
            {
                Face convertedFace = ConvertFace (f, vertexMap, edgeMap);
                faceList.Add (convertedFace);
            }

            Shell shell = new Shell (faceList.ToArray ());
            return shell;
        }

        /// <summary>
        /// Convert IfcFacetedBrep
        /// </summary>
        BrepSolid ConvertFacetedBrep (IfcFacetedBrep facetedBrep)
        {
            // The solid is built from the Outer face set alone, as one lump holding one shell.
            Shell shell = ConvertConnectedFaceSet (facetedBrep.Outer);

            if (shell != null)
            {
                Lump lump = new Lump (new Shell[] { shell });
                BrepSolid solid = new BrepSolid (lump);
                return solid;
            }
            else
                return null;
        }

        /// <summary>
        /// Convert IfcFaceBasedSurfaceModel
        /// </summary>
        BrepSolid ConvertFaceBasedSurfaceModel (IfcFaceBasedSurfaceModel fbsm)
        {
            // Each face set becomes its own shell and all shells go into one lump. With no face
            // sets the result is null.
            List<Shell> shellList = new List<Shell> ();

            foreach (IfcConnectedFaceSet connectedFaceSet in fbsm.FbsmFaces)
            {
                Shell shell = ConvertConnectedFaceSet (connectedFaceSet);
                if (shell != null)
                    shellList.Add (shell);
            }

            if (shellList.Count > 0)
            {
                Lump lump = new Lump (shellList.ToArray ());
                BrepSolid solid = new BrepSolid (lump);
                return solid;
            }
            else
                return null;
        }

        /// <summary>
        /// Convert IfcCompositeCurve to CoedgeInfo list
        /// </summary>
        List<Coedge> ConvertCompositeCurve (IfcCompositeCurve cc, bool connectEdges)
        {
            // Polyline segments give one edge per consecutive point pair, and trimmed curves give
            // a single edge from ConvertTrimmedCurve. Each polyline edge gets new vertices, so
            // neighbouring edges share none until the connection pass below joins them. Other
            // segment curve types throw.
            List<Coedge> coedgeList = new List<Coedge> ();

            foreach (IfcCompositeCurveSegment compSeg in cc.Segments)
            {
                if (compSeg.ParentCurve is IfcPolyline)
                {
                    IfcPolyline pccs = compSeg.ParentCurve as IfcPolyline;

                    if (compSeg.SameSense)
                    {
                        for (int i = 0; i < pccs.Points.Length - 1; i++)
                        {
                            Vertex firstVertex = new Vertex (ConvertCartesianPoint3 (pccs.Points[i]));
                            Vertex secondVertex = new Vertex (ConvertCartesianPoint3 (pccs.Points[i + 1]));
                            Edge edge = new Edge (firstVertex, secondVertex);
                            Coedge ci = new Coedge (null, edge, Coedge.Direction.Forward);
                            coedgeList.Add (ci);
                        }
                    }
                    else
                    {
                        // A segment used against its own sense is walked from its last point to
                        // its first. Each edge still runs from the lower to the higher index, and
                        // the coedge is marked reversed. Points p0, p1, p2 give edges (p1, p2)
                        // then (p0, p1), both reversed, so the chain runs p2, p1, p0.
                        for (int i = pccs.Points.Length - 1; i > 0; i--)
                        {
                            Vertex firstVertex = new Vertex (ConvertCartesianPoint3 (pccs.Points[i - 1]));
                            Vertex secondVertex = new Vertex (ConvertCartesianPoint3 (pccs.Points[i]));
                            Edge edge = new Edge (firstVertex, secondVertex);
                            Coedge ci = new Coedge (null, edge, Coedge.Direction.Reversed);
                            coedgeList.Add (ci);
                        }
                    }
                }
                else if (compSeg.ParentCurve is IfcTrimmedCurve)
                {
                    Edge edge = ConvertTrimmedCurve (compSeg.ParentCurve as IfcTrimmedCurve);
                    Coedge ci = compSeg.SameSense
                        ? new Coedge (null, edge, Coedge.Direction.Forward)
                        : new Coedge (null, edge, Coedge.Direction.Reversed);

                    coedgeList.Add (ci);
                }
                else
                    throw new NotImplementedException ();
            }


            // Try and connect the curves
            if (connectEdges)
            {
                // The list is treated as closed: each coedge is compared with the next, and the
                // last with the first. If the gap is below 0.5 in the converted length unit
                // (squared length under 0.25), the next coedge's starting vertex is replaced by
                // the shared vertex; otherwise an exception is thrown. A forward coedge starts at
                // its edge's start vertex and a reversed one at its end vertex, hence the two
                // cases.
                for (int i = 0; i < coedgeList.Count; i++)
                {
                    var ci = coedgeList[i];
                    var cj = coedgeList[(i + 1) % coedgeList.Count];

                    if ((ci.EndVertex.Position - cj.StartVertex.Position).LengthSquared() < 0.25)
                    {
                        if (cj.Orientation == Coedge.Direction.Forward)
                            cj.Edge.StartVertex = ci.EndVertex;
                        else
                            cj.Edge.EndVertex = ci.EndVertex;
                    }
                    else
                        throw new Exception ("sequential curves not connected in composite curve");
                }
            }

            return coedgeList;
        }

        /// <summary>
        /// Returns the first trimming value of the preferred kind, a Cartesian point or a
        /// parameter, and otherwise the first value given. An empty array makes values[0] throw.
        /// </summary>
        IfcTrimmingSelect GetTrimmingValue (IfcTrimmingPreference pref, IfcTrimmingSelect[] values)
        {
            if (pref == IfcTrimmingPreference.CARTESIAN)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    if (values[i] is IfcCartesianPoint)
                        return values[i];
                }
            }

            else if (pref == IfcTrimmingPreference.PARAMETER)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    if (values[i] is IfcParameterValue)
                        return values[i];
                }
            }

            return values[0];
        }

        /// <summary>
        /// Convert IfcProfileDef
        /// </summary>
        Face ConvertProfileDef (IfcProfileDef pd)
        {
            // Builds a planar face for a profile definition in the profile's own XY plane. A
            // missing profile throws, which fails the element.
            if (pd == null)
                throw new NullReferenceException ("missing profile definition in swept area solid");

            // Profile names are appended, so derived and composite profiles collect the names of
            // every profile visited, without separators.
            if (pd.ProfileName.HasValue)
                mProfileDefName += pd.ProfileName.Value.Value;

            Face profileDefFace = null;
            // Parameterized profiles are built by the Construct helpers from their dimensions
            // scaled to the internal length unit. Optional radii default to 0.
            if (pd is IfcParameterizedProfileDef)
            {
                IfcParameterizedProfileDef ppd = pd as IfcParameterizedProfileDef;
                if (ppd is IfcRectangleHollowProfileDef)
                {
                    IfcRectangleHollowProfileDef rhpd = ppd as IfcRectangleHollowProfileDef;

                    double innerFilletRadius = 0.0;
                    if (rhpd.InnerFilletRadius.HasValue)
                        innerFilletRadius = ConvertLengthMeasure (rhpd.InnerFilletRadius.Value.Value);

                    double outerFilletRadius = 0.0;
                    if (rhpd.OuterFilletRadius.HasValue)
                        outerFilletRadius = ConvertLengthMeasure (rhpd.OuterFilletRadius.Value.Value);

                    Construct.MakeRectangleHollowFace (
                        ConvertLengthMeasure (rhpd.XDim.Value),
                        ConvertLengthMeasure (rhpd.YDim.Value),
                        ConvertLengthMeasure (rhpd.WallThickness.Value),
                        innerFilletRadius, outerFilletRadius, out profileDefFace);
                }
                else if (ppd is IfcRectangleProfileDef)
                {
                    IfcRectangleProfileDef rpd = ppd as IfcRectangleProfileDef;
                    Construct.MakeRectangleFace (
                        ConvertLengthMeasure (rpd.XDim.Value),
                        ConvertLengthMeasure (rpd.YDim.Value),
                        out profileDefFace);
                }
                else if (ppd is IfcCircleHollowProfileDef)
                {
                    IfcCircleHollowProfileDef chpd = ppd as IfcCircleHollowProfileDef;
                    Construct.MakeCircleHollowFace (
                        ConvertLengthMeasure (chpd.Radius.Value),
                        ConvertLengthMeasure (chpd.WallThickness.Value),
                        out profileDefFace);
                }
                else if (ppd is IfcCircleProfileDef)
                {
                    IfcCircleProfileDef cpd = ppd as IfcCircleProfileDef;
                    Construct.MakeCircleFace (
                        ConvertLengthMeasure (cpd.Radius.Value),
                        out profileDefFace);
                }
                else if (ppd is IfcIShapeProfileDef)
                {
                    IfcIShapeProfileDef ishape = ppd as IfcIShapeProfileDef;

                    double filletRadius = 0.0;
                    if (ishape.FilletRadius.HasValue)
                        filletRadius = ConvertLengthMeasure (ishape.FilletRadius.Value.Value);

                    Construct.MakeIShapeFace (
                        ConvertLengthMeasure (ishape.OverallDepth.Value),
                        ConvertLengthMeasure (ishape.OverallWidth.Value),
                        ConvertLengthMeasure (ishape.FlangeThickness.Value),
                        ConvertLengthMeasure (ishape.WebThickness.Value),
                        filletRadius,
                        0.0, 0.0, out profileDefFace);
                }
                else if (ppd is IfcEllipseProfileDef)
                {
                    throw new NotImplementedException (string.Format ("Not yet implemented {0} in ConvertProfileDef", ppd.GetType ().Name));
                }
                else if (ppd is IfcTShapeProfileDef)
                {
                    IfcTShapeProfileDef tshape = ppd as IfcTShapeProfileDef;
                    double filletRadius = 0.0;
                    double flangeEdgeRadius = 0.0;
                    double webEdgeRadius = 0.0;
                    double webSlope = 0.0;
                    double flangeSlope = 0.0;

                    if (tshape.FilletRadius.HasValue)
                        filletRadius = ConvertLengthMeasure (tshape.FilletRadius.Value.Value);
                    if (tshape.FlangeEdgeRadius.HasValue)
                        flangeEdgeRadius = ConvertLengthMeasure (tshape.FlangeEdgeRadius.Value.Value);
                    if (tshape.WebEdgeRadius.HasValue)
                        webEdgeRadius = ConvertLengthMeasure (tshape.WebEdgeRadius.Value.Value);
                    // Slopes are angles in the project's angle unit. Multiplying by
                    // mPlaneAngleFactor gives degrees, π/180 then gives radians, and Math.Tan
                    // turns the angle into a gradient. An 8° slope in a degree file gives
                    // tan(0.1396), about 0.1405.
                    if (tshape.WebSlope.HasValue)
                        webSlope = Math.Tan (tshape.WebSlope.Value.Value * mPlaneAngleFactor * Math.PI / 180);
                    if (tshape.FlangeSlope.HasValue)
                        flangeSlope = Math.Tan (tshape.FlangeSlope.Value.Value * mPlaneAngleFactor * Math.PI / 180);

                    Construct.MakeTShapeFace (
                        ConvertLengthMeasure (tshape.Depth.Value),
                        ConvertLengthMeasure (tshape.FlangeWidth.Value),
                        ConvertLengthMeasure (tshape.WebThickness.Value),
                        ConvertLengthMeasure (tshape.FlangeThickness.Value),
                        filletRadius,
                        flangeEdgeRadius,
                        webEdgeRadius,
                        webSlope,
                        flangeSlope,
                        out profileDefFace);
                }
                else if (ppd is IfcLShapeProfileDef)
                {
                    IfcLShapeProfileDef lshape = ppd as IfcLShapeProfileDef;

                    double filletRadius = 0.0;
                    double edgeRadius = 0.0;
                    double legSlope = 0.0;
                    if (lshape.FilletRadius.HasValue)
                        filletRadius = ConvertLengthMeasure (lshape.FilletRadius.Value.Value);
                    if (lshape.EdgeRadius.HasValue)
                        edgeRadius = ConvertLengthMeasure (lshape.EdgeRadius.Value.Value);
                    if (lshape.LegSlope.HasValue)
                        legSlope = Math.Tan (lshape.LegSlope.Value.Value * mPlaneAngleFactor * Math.PI / 180);

                    // When the second leg width is absent the depth is used, giving equal legs.
                    Construct.MakeLShapeFace (
                        ConvertLengthMeasure(lshape.Depth.Value),
                        ConvertLengthMeasure(lshape.Width.HasValue ? lshape.Width.Value.Value : lshape.Depth.Value), 
                        ConvertLengthMeasure (lshape.Thickness.Value),
                        filletRadius,
                        edgeRadius,
                        legSlope,                        
                        out profileDefFace);
                }
                else if (ppd is IfcUShapeProfileDef)
                {
                    IfcUShapeProfileDef ushape = ppd as IfcUShapeProfileDef;
                    double filletRadius = 0.0;
                    double edgeRadius = 0.0;
                    double flangeSlope = 0.0;

                    if (ushape.FilletRadius.HasValue)
                        filletRadius = ConvertLengthMeasure (ushape.FilletRadius.Value.Value);
                    if (ushape.EdgeRadius.HasValue)
                        edgeRadius = ConvertLengthMeasure (ushape.EdgeRadius.Value.Value);
                    if (ushape.FlangeSlope.HasValue)
                        flangeSlope = Math.Tan (ushape.FlangeSlope.Value.Value * mPlaneAngleFactor * Math.PI / 180);


                    Construct.MakeUShapeFace (
                        ConvertLengthMeasure (ushape.Depth.Value),
                        ConvertLengthMeasure (ushape.FlangeWidth.Value),
                        ConvertLengthMeasure (ushape.WebThickness.Value),
                        ConvertLengthMeasure (ushape.FlangeThickness.Value),
                        filletRadius,
                        edgeRadius,
                        flangeSlope,
                        out profileDefFace);
                }

                // The profile's Position places the finished shape, so every parameterized profile
                // is first built in its own local frame.
                CoordinateSystem cs = ConvertAxis2Placement (ppd.Position);
                Transform.LocalToGlobal (profileDefFace, cs);
            }
            else if (pd is IfcArbitraryClosedProfileDef)
            {
                IfcArbitraryClosedProfileDef acpd = pd as IfcArbitraryClosedProfileDef;

                // For polyline curves the outer loop is forced counterclockwise and the inner
                // loops clockwise. All loops share one face on the XY plane through the origin.
                Loop outerLoop = ConvertCurveToLoop (acpd.OuterCurve, true);

                if (acpd is IfcArbitraryProfileDefWithVoids)
                {
                    IfcArbitraryProfileDefWithVoids aporv = acpd as IfcArbitraryProfileDefWithVoids;
                    List<Loop> loopList = new List<Loop> ();
                    loopList.Add (outerLoop);

                    foreach (IfcCurve innerCurve in aporv.InnerCurves)
                    {
                        Loop loop = ConvertCurveToLoop (innerCurve, false);
                        loopList.Add (loop);
                    }
                    profileDefFace = new Face (new Plane (Vector3.Zero, Vector3.ZAxis), loopList.ToArray ());
                }
                else
                {
                    profileDefFace = new Face (new Plane (Vector3.Zero, Vector3.ZAxis), new Loop[] { outerLoop });
                }
            }
            else if (pd is IfcDerivedProfileDef)
            {
                IfcDerivedProfileDef dpd = pd as IfcDerivedProfileDef;

                // The parent profile is converted first, including its own name and placement, and
                // the operator matrix is then applied to the whole face.
                profileDefFace = ConvertProfileDef (dpd.ParentProfile);

                Matrix4 transform = ConvertCartesianTransformationOperator (dpd.Operator);

                profileDefFace.Transform (transform);
            }
            else if (pd is IfcCompositeProfileDef)
            {
                IfcCompositeProfileDef composite = pd as IfcCompositeProfileDef;

                List<Loop> loopList = new List<Loop> ();

                // Each sub-profile is converted in full, including its own placement, and only its
                // loops are kept. All parts of a composite profile thus become loops of one face
                // on the XY plane.
                foreach (IfcProfileDef innerProfile in composite.Profiles)
                {
                    Face innerFace = ConvertProfileDef (innerProfile);
                    loopList.AddRange (innerFace.LoopList);
                }


                profileDefFace = new Face (new Plane (Vector3.Zero, Vector3.ZAxis), loopList.ToArray ());
            }
            else
            {
                throw new NotImplementedException ((string.Format ("Not yet implemented {0} in ConvertProfileDef", pd.GetType ().Name)));
            }

            return profileDefFace;
        }

        Loop ConvertCurveToLoop (IfcCurve curve, bool isOuter)
        {
            Loop loop = null;

            // Polyline points are read in 2D and reversed if needed, so an outer loop runs
            // counterclockwise and an inner loop clockwise according to Functions.IsClockwise.
            // Other curves throw.
            if (curve is IfcPolyline)
            {
                IfcPolyline polyline = curve as IfcPolyline;

                Vector2[] points = new Vector2[polyline.Points.Length];
                for (int i = 0; i < polyline.Points.Length; i++)
                {
                    points[i] = ConvertCartesianPoint2 (polyline.Points[i]);
                }

                if (isOuter && Functions.IsClockwise(points))
                {
                    points = points.Reverse ().ToArray ();
                }
                else if (!isOuter && !Functions.IsClockwise (points))
                {
                    points = points.Reverse ().ToArray ();
                }

                Construct.MakePolygonLoop (points, out loop);
            }
            else if (curve is IfcCompositeCurve)
            {
                // Composite curves are joined end to start and closed, throwing if a gap of 0.5 or
                // more remains. They are not reoriented.
                List<Coedge> coedgeList = ConvertCompositeCurve (curve as IfcCompositeCurve, true);
                loop = new Loop (coedgeList.ToArray ());
            }
            else
            {
                throw new NotImplementedException ();
            }

            return loop;
        }

        /// <summary>
        /// Convert IfcExtrudedAreaSolid
        /// </summary>
        BrepSolid ConvertExtrudedAreaSolid (IfcExtrudedAreaSolid eas)
        {
            BrepSolid brepSolid = null;

            // The profile is swept in the solid's local frame, and the result is moved into the
            // representation frame by Position.
            Face profileDefFace = ConvertProfileDef (eas.SweptArea);

            if (profileDefFace != null)
            {
                CoordinateSystem position = ConvertAxis2Placement (eas.Position);

                Vector3 dir = ConvertDirection (eas.ExtrudedDirection);

                // The sweep vector is the unit extrusion direction times the depth in the internal
                // length unit. A depth of 0.3 in a metre file along (0, 0, 1) gives (0, 0, 300).
                Vector3 sweepVector = ConvertLengthMeasure (eas.Depth.Value) * dir;

                Sweep.SweepFace (profileDefFace, sweepVector, out brepSolid);

                brepSolid.TransformLocalToGlobal (position);
            }

            return brepSolid;
        }

        Matrix4 ConvertCartesianTransformationOperator (IfcCartesianTransformationOperator cto)
        {
            // Builds a matrix from an optional basis, a uniform scale and a translation. The basis
            // changes only when both Axis1 and Axis2 are given, with the third axis derived from
            // them.
            Matrix3 basisChange = Matrix3.Identity;

            if (cto.Axis1 != null && cto.Axis2 != null)
            {
                Vector3 dir1 = ConvertDirection (cto.Axis1);
                Vector3 dir2 = ConvertDirection (cto.Axis2);
                Vector3 dir3 = dir1 * dir2;

                basisChange = Matrix3.AxesRotation (dir1, dir2, dir3);
            }

            double scale = 1.0;
            // The scale is unitless and defaults to 1. It applies equally to all three axes, while
            // the origin is scaled by the length factor.
            if (cto.Scale.HasValue)
                scale = cto.Scale.Value;

            Vector3 origin = ConvertCartesianPoint3 (cto.LocalOrigin);

            Matrix4 transform = Matrix4.ComposeMatrix (basisChange, new Vector3 (scale, scale, scale), origin);

            return transform;
        }

        /// <summary>
        /// Convert IfcMappedItem
        /// </summary>
        BrepSolid ConvertMappedItem (IfcMappedItem mappedItem)
        {
            BrepSolid brepSolid = null;

            // The mapped representation is converted again for each use. It is first expressed
            // relative to the mapping origin and then moved by the target operator, so one source
            // can be placed at several targets. Without a mapped representation the result is
            // null.
            if (mappedItem.MappingSource.MappedRepresentation != null)
            {
                CoordinateSystem sourceOrigin = ConvertAxis2Placement (mappedItem.MappingSource.MappingOrigin);

                Matrix4 transform = ConvertCartesianTransformationOperator (mappedItem.MappingTarget);

                brepSolid = ConvertRepresentation (mappedItem.MappingSource.MappedRepresentation);

                brepSolid.TransformGlobalToLocal (sourceOrigin);

                brepSolid.Transform (transform);
            }

            return brepSolid;
        }

        /// <summary>
        /// Convert IfcRevolvedAreaSolid
        /// </summary>
        BrepSolid ConvertRevolvedAreaSolid (IfcRevolvedAreaSolid ras)
        {
            BrepSolid brepSolid = null;

            // The axis location and direction come from the solid's axis placement. The angle is
            // converted to degrees with mPlaneAngleFactor, so a quarter turn of π/2 radians is
            // passed as 90. The revolved solid is then placed by Position.
            Face profileDefFace = ConvertProfileDef (ras.SweptArea);

            Vector3 location = ConvertCartesianPoint3 (ras.Axis.Location);
            Vector3 axis = ConvertDirection (ras.Axis.Axis);

            Sweep.RevolveFace (profileDefFace, location, axis, mPlaneAngleFactor * ras.Angle.Value, out brepSolid);

            CoordinateSystem a2p = ConvertAxis2Placement (ras.Position);
            brepSolid.TransformLocalToGlobal (a2p);

            return brepSolid;
        }

        /// <summary>
        /// Convert IfcBooleanOperand
        /// </summary>
        BrepSolid ConvertBooleanOperand (IfcBooleanOperand bo)
        {
            // An operand with a colour entry sets mCurrentColor before it is converted, so a
            // colour on an inner operand can become the element's colour.
            if (bo is IfcRepresentationItem)
            {
                IfcRepresentationItem representationItem = bo as IfcRepresentationItem;

                Color col;
                if (mRepItemColorMap.TryGetValue (representationItem, out col))
                {
                    mCurrentColor = col;
                }
            }

            if (bo is IfcFacetedBrep)
            {
                return ConvertFacetedBrep (bo as IfcFacetedBrep);
            }
            else if (bo is IfcExtrudedAreaSolid)
            {

                return ConvertExtrudedAreaSolid (bo as IfcExtrudedAreaSolid);
            }
            else if (bo is IfcBooleanResult)
            {

                return ConvertBooleanResult (bo as IfcBooleanResult);
            }
            else if (bo is IfcSurfaceCurveSweptAreaSolid)
            {

                return ConvertSurfaceCurveSweptAreaSolid (bo as IfcSurfaceCurveSweptAreaSolid);
            }
            else if (bo is IfcPolygonalBoundedHalfSpace)
            {
                // Half-space operands produce no solid and return null; operand types not listed
                // throw.
                return null;
            }
            else if (bo is IfcHalfSpaceSolid)
            {
                return null;
            }
            else
                throw new NotImplementedException (string.Format (
                    "Not yet implemented {0} in ConvertBooleanOperand", 
                    bo.GetType().Name));
        }

        /// <summary>
        /// Convert IfcBooleanResult
        /// </summary>
        BrepSolid ConvertBooleanResult (IfcBooleanResult br)
        {
            // The result is the first operand's solid. The second operand is still converted, so
            // it can set mCurrentColor, and an unsupported second operand type still throws.
            BrepSolid brepSolid = ConvertBooleanOperand (br.FirstOperand);
            BrepSolid brepSolidSecond = ConvertBooleanOperand (br.SecondOperand);

            return brepSolid;
        }

        /// <summary>
        /// Convert IfcCurve to list of CoedgeInfo
        /// </summary>
        List<Coedge> ConvertCurveToCoedgeList (IfcCurve c)
        {
            // Converts a directrix into an open chain of forward coedges. Composite curves skip
            // the closing connection pass, a trimmed curve gives one edge, and a polyline gives
            // one edge per point pair, each edge with its own vertices. Other curves throw.
            List<Coedge> ciList = null;
            if (c is IfcCompositeCurve)
            {
                ciList = ConvertCompositeCurve (c as IfcCompositeCurve, false);
            }
            else if (c is IfcTrimmedCurve)
            {
                ciList = new List<Coedge> ();
                Edge edge = ConvertTrimmedCurve (c as IfcTrimmedCurve);
                ciList.Add (new Coedge (null, edge, Coedge.Direction.Forward));
            }
            else if (c is IfcPolyline)
            {
                ciList = new List<Coedge> ();
                IfcPolyline pccs = c as IfcPolyline;

                for (int i = 0; i < pccs.Points.Length - 1; i++ )
                {
                    Vertex firstVertex = new Vertex (ConvertCartesianPoint3 (pccs.Points[i]));
                    Vertex secondVertex = new Vertex (ConvertCartesianPoint3 (pccs.Points[i + 1]));
                    Edge edge = new Edge (firstVertex, secondVertex);
                    Coedge ci = new Coedge (null, edge, Coedge.Direction.Forward);
                    ciList.Add (ci);
                }
            }
            else
                throw new NotImplementedException(string.Format (
                    "Not yet implemented {0} in ConvertCurveToCoedgeList", c.GetType ().Name));
            return ciList;
        }

        /// <summary>
        /// Returns the polyline's points as 2D vectors scaled by the length factor, ignoring any Z
        /// coordinate.
        /// </summary>
        Vector2[] ConvertPolyline (IfcPolyline p)
        {
            Vector2[] vec2Array = new Vector2[p.Points.Length];
            for (int i = 0; i < p.Points.Length; i++)
            {
                vec2Array[i] = ConvertCartesianPoint2 (p.Points[i]);
            }
            return vec2Array;
        }

        /// <summary>
        /// Convert IfcSweptDiskSolid
        /// </summary>
        BrepSolid ConvertSweptDiskSolid (IfcSweptDiskSolid sds)
        {
            BrepSolid brepSolid = null;

            List<Coedge> ciList = ConvertCurveToCoedgeList (sds.Directrix);
            Face circleFace = null;
            // A circular face with the disk radius is swept along the directrix coedges.
            Construct.MakeCircleFace (ConvertLengthMeasure (sds.Radius.Value), out circleFace);
            Sweep.SweepAlongPaths (circleFace, ciList, out brepSolid);

            return brepSolid;
        }

        CoordinateSystem ConvertPlaneToCoordinateSystem (IfcPlane p)
        {
            return ConvertAxis2Placement(p.Position);
        }

        BrepSolid ConvertSurfaceCurveSweptAreaSolid (IfcSurfaceCurveSweptAreaSolid scsas)
        {
            BrepSolid brepSolid = null;

            // Only planar reference surfaces are accepted; other surface types throw.
            Face profileDefFace = ConvertProfileDef (scsas.SweptArea);

            List<Coedge> ciList = null;

            if (scsas.ReferenceSurface is IfcPlane)
            {
                CoordinateSystem cs = ConvertPlaneToCoordinateSystem(scsas.ReferenceSurface as IfcPlane);
                
                if (scsas.Directrix is IfcPolyline)
                {
                    IfcCartesianPoint[] points = (scsas.Directrix as IfcPolyline).Points;
                    ciList = new List<Coedge> ();
                    // Consecutive polyline edges share the vertex between them, so the sweep path
                    // is connected without a separate joining pass. A trimmed curve directrix
                    // instead becomes a single edge.
                    Vertex prevVertex = null;
                    for (int i = 0; i < points.Length; i++)
                    {
                        Vector3 newPoint = ConvertCartesianPoint3(points[i]);
                        
                        Vertex newVertex = new Vertex(newPoint);
                        if (prevVertex != null)
                        {
                            Edge edge = new Edge (prevVertex, newVertex);
                            ciList.Add (new Coedge (null, edge, Coedge.Direction.Forward));
                        }
                        prevVertex = newVertex;
                    }

                    Sweep.SweepAlongPaths (profileDefFace, ciList, out brepSolid);
                }
                else if (scsas.Directrix is IfcTrimmedCurve)
                {
                    Edge edge = ConvertTrimmedCurve (scsas.Directrix as IfcTrimmedCurve);
                    Coedge ci = new Coedge (null, edge, Coedge.Direction.Forward);
                    ciList = new List<Coedge> ();
                    ciList.Add (ci);
                    Sweep.SweepAlongPaths (profileDefFace, ciList, out brepSolid);
                }
                else
                {
                    throw new NotImplementedException(string.Format (
                    "Not yet implemented {0} in ConvertSurfaceCurveSweptAreaSolid", 
                    scsas.Directrix.GetType ().Name));
                }

                // The swept solid is placed by the solid's Position, as for the other swept
                // solids.
                brepSolid.TransformLocalToGlobal (ConvertAxis2Placement (scsas.Position));
            }
            else
                throw new NotImplementedException(string.Format (
                    "Not yet implemented {0} in ConvertSurfaceCurveSweptAreaSolid", 
                    scsas.ReferenceSurface.GetType ().Name));
            

            return brepSolid;
        }


        /// <summary>
        /// Convert IfcRepresentationItem
        /// </summary>
        BrepSolid ConvertRepresentationItem (IfcRepresentationItem ri)
        {
            // Converts one item by type and appends the IFC type name and a dot to
            // mRepresentationType. Nested conversions append first, so a mapped item whose source
            // holds one extrusion yields "IfcExtrudedAreaSolid.IfcMappedItem.".
            BrepSolid brep = null;

            Color col;
            if (ri is IfcFacetedBrep)
            {
                brep = ConvertFacetedBrep (ri as IfcFacetedBrep);
                mRepresentationType += "IfcFacetedBrep.";
            }
            else if (ri is IfcFaceBasedSurfaceModel)
            {
                brep = ConvertFaceBasedSurfaceModel (ri as IfcFaceBasedSurfaceModel);
                mRepresentationType += "IfcFaceBasedSurfaceModel.";
            }
            else if (ri is IfcShellBasedSurfaceModel)
            {
                brep = ConvertShellBasedSurfaceModel (ri as IfcShellBasedSurfaceModel);
                mRepresentationType += "IfcShellBasedSurfaceModel.";
            }
            else if (ri is IfcExtrudedAreaSolid)
            {
                brep = ConvertExtrudedAreaSolid( ri as IfcExtrudedAreaSolid);
                mRepresentationType += "IfcExtrudedAreaSolid.";
            }
            else if (ri is IfcMappedItem)
            {
                brep = ConvertMappedItem (ri as IfcMappedItem);
                mRepresentationType += "IfcMappedItem.";
            }
            else if (ri is IfcRevolvedAreaSolid)
            {
                brep = ConvertRevolvedAreaSolid (ri as IfcRevolvedAreaSolid);
                mRepresentationType += "IfcRevolvedAreaSolid.";
            }
            else if (ri is IfcBooleanResult)
            {
                brep = ConvertBooleanResult (ri as IfcBooleanResult);
                mRepresentationType += "IfcBooleanResult.";
            }
            else if (ri is IfcSweptDiskSolid)
            {
                brep = ConvertSweptDiskSolid (ri as IfcSweptDiskSolid);
                mRepresentationType += "IfcSweptDiskSolid.";
            }
            else if (ri is IfcSurfaceCurveSweptAreaSolid)
            {
                brep = ConvertSurfaceCurveSweptAreaSolid (ri as IfcSurfaceCurveSweptAreaSolid);
                mRepresentationType += "IfcSurfaceCurveSweptAreaSolid.";
            }
            else
                throw new NotImplementedException(
                    string.Format("Not yet implemented {0} in ConvertRepresentationItem", ri.GetType().Name));

            // The colour lookup comes after conversion, so an item's own colour overrides one set
            // by its operands. With several coloured items, the last one converted decides.
            if (mRepItemColorMap.TryGetValue (ri, out col))
            {
                mCurrentColor = col;
            }

            return brep;
        }

        /// <summary>
        /// Convert IfcRepresentation
        /// </summary>
        BrepSolid ConvertRepresentation (IfcRepresentation r)
        {
            // Converts every item and merges all non-null solids into the first by moving their
            // lumps, so an element with two extrusions becomes one solid with two lumps. If no
            // item yields a solid the result is null, and ConvertElement reports the failure.
            List<BrepSolid> brepList = new List<BrepSolid> ();

            foreach (IfcRepresentationItem ri in r.Items)
            {
                BrepSolid b = ConvertRepresentationItem (ri);
                if (b != null)
                {
                    brepList.Add (b);
                }
            }

            var result = 
                from brep in brepList
                where brep is BrepSolid
                select brep;

            BrepSolid brepSolid = null;
            if (result.Count () == 1)
                brepSolid = result.FirstOrDefault ();
            else if (result.Count () > 1)
            {
                brepSolid = result.FirstOrDefault ();

                for (int i = 1; i < result.Count (); i++)
                    brepSolid.MoveLumps (result.ElementAt (i));
            }
                
            return brepSolid;
        }

        IfcRepresentation ChooseRepresentation (IfcProductRepresentation pr)
        {
            // Scores each representation and returns the best. Each recognised item overwrites the
            // score, so a representation scores by its last recognised item, or 0 if none is
            // recognised. Ties keep the earlier representation, and since the best score starts at
            // -1, the first representation is chosen when nothing scores higher. A representation
            // holding a mapped item (5) loses to one holding an extrusion (12). The result is null
            // only when there are no representations.
            IfcRepresentation bestRepresentation = null;
            int bestEvaluation = -1;
            for (int i = 0; i < pr.Representations.Length; i++)
            {
                int evaluation = 0;
                for(int j = 0; j < pr.Representations[i].Items.Length; j++)
                {
                    IfcRepresentationItem item = pr.Representations[i].Items[j];
                    if (item is IfcExtrudedAreaSolid)
                        evaluation = 12;
                    else if (item is IfcFacetedBrep)
                        evaluation = 10;
                    else if (item is IfcShellBasedSurfaceModel)
                        evaluation = 9;
                    else if (item is IfcFaceBasedSurfaceModel)
                        evaluation = 9;
                    else if (item is IfcRevolvedAreaSolid)
                        evaluation = 7;
                    else if (item is IfcSweptDiskSolid)
                        evaluation = 7;
                    else if (item is IfcBooleanClippingResult)
                        evaluation = 6;
                    else if (item is IfcMappedItem)
                        evaluation = 5;
                    else if (item is IfcSurfaceCurveSweptAreaSolid)
                        evaluation = 4;
                    else if (item is IfcGeometricSet)
                        evaluation = 3;
                    else if (item is IfcPolyline)
                        evaluation = 2;
                }

                if (evaluation > bestEvaluation)
                {
                    bestEvaluation = evaluation;
                    bestRepresentation = pr.Representations[i];
                }
            }

            return bestRepresentation;
        }

        Entity ConvertElement (IfcElement element, bool elementIsAssembly)
        {
            // Non-mechanical fasteners are dropped when welds are excluded, and mechanical
            // fasteners when bolts are excluded. The null result tells the caller to skip the
            // element.
            if ((element is IfcFastener && !(element is IfcMechanicalFastener) && mExcludeWelds)
                || ((element is IfcFastener && element is IfcMechanicalFastener) && mExcludeBolts))
            {
                return null;
            }

            Entity newEntity = null;

            if (element.Representation == null && elementIsAssembly)
            {
                // Create assembly
                //
                // A production can be an assembly, when referenced from the structural analysis model or
                // from an IfcRelAggregates. Unlike grouping is nesting structure represented using a tree
                // structure with all the children having the same classification.

                Assembly asm = new Assembly (mModel);
                // An aggregating element without geometry gets the same identifying attributes an
                // entity would. Null is returned so no entity is added, and its members are
                // attached later by the aggregation pass.
                asm.SetAttribute<int> ("EntityNumber", element.Number);
                asm.SetAttribute<string> ("RepresentationType", mRepresentationType);
                asm.SetAttribute<string> ("ElementType", element.GetType ().Name);
                asm.SetAttribute<string> ("GlobalId", element.GlobalId.Value);
                asm.InstanceID = ToGuid (element.GlobalId.Value).ToString ();

                if (element.ObjectType.HasValue)
                    asm.SetAttribute<string> ("ObjectType", element.ObjectType.Value.Value);

                if (element.Name.HasValue)
                    asm.SetAttribute<string> ("Name", element.Name.Value.Value);

                if (element.Description.HasValue)
                    asm.SetAttribute<string> ("Description", element.Description.Value.Value);

                if (element.Tag.HasValue)
                    asm.SetAttribute<string> ("Tag", element.Tag.Value.Value);

                mModel.AddAssembly (asm);
                mAssemblyMap.Add (element, asm);

                return null;
            }

            // Any other element without a representation fails here, and the caller records a
            // message.
            if (element.Representation == null)
                throw new Exception ("element has no product representation");

            // The object placement is resolved to a global coordinate system. Its axes and origin
            // become the entity transform, with unit scale.
            CoordinateSystem csObjectPlacement = ConvertObjectPlacement (element.ObjectPlacement);

            BrepSolid brep = null;
            IfcRepresentation representation = ChooseRepresentation (element.Representation);
            if (representation != null)
                brep = ConvertRepresentation (representation);

            // A representation that yields no solid fails the element. One example is a boolean
            // result whose first operand is a half space.
            if (brep == null)
            {
                throw new Exception ("failed to convert the product representation");
            }
            else
            {
                Body body = new Body (mModel, brep, true, 0);
                Matrix4 transform = Matrix4.ComposeMatrix (csObjectPlacement.Axes, Vector3.One, csObjectPlacement.Origin);

                newEntity = new Entity (mModel, body, transform);

                newEntity.SetAttribute<int> ("EntityNumber", element.Number);
                // RepresentationType and ProfileDefName hold the text built up while this
                // element's geometry was converted, for example "IfcExtrudedAreaSolid." and the
                // profile names visited.
                newEntity.SetAttribute<string> ("RepresentationType", mRepresentationType);
                newEntity.SetAttribute<string> ("ElementType", element.GetType ().Name);
                newEntity.SetAttribute<string> ("GlobalId", element.GlobalId.Value);
                // The instance ID uses the same ToGuid derivation from the GlobalId as assemblies
                // and the model identifier.
                newEntity.SetInstanceID( ToGuid (element.GlobalId.Value).ToString ());
                newEntity.SetAttribute<string> ("ProfileDefName", mProfileDefName);


                if (element.ObjectType.HasValue)
                    newEntity.SetAttribute<string> ("ObjectType", element.ObjectType.Value.Value);

                if (element.Name.HasValue)
                    newEntity.SetAttribute<string> ("Name", element.Name.Value.Value);

                if (element.Description.HasValue)
                    newEntity.SetAttribute<string> ("Description", element.Description.Value.Value);

                if (element.Tag.HasValue)
                    newEntity.SetAttribute<string> ("Tag", element.Tag.Value.Value);

                // A colour found on one of the element's items wins. Otherwise ColorByType chooses
                // a colour from the IFC type name.
                if (mCurrentColor.HasValue)
                    newEntity.SetInitialColor (mCurrentColor.Value);
                else
                    newEntity.SetInitialColor(ColorByType(element.GetType().Name));

                newEntity.SetDisplayDefaults ();
            }

            return newEntity;
        }

        #endregion
    }
}
