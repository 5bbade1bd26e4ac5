/*
 * Turns a parsed IFC2X entity list into StruWalker model entities. Each building element's chosen
 * geometric representation becomes a boundary-representation solid placed by its object placement,
 * and IFC relationships, property sets, quantities and materials become typed attributes on those
 * entities. ConvertIfcList runs in a fixed order: sort entities by kind, read project units,
 * convert elements, then attach void, fill and relationship data. The later steps look up
 * converted entities in mElementMap, which only the element pass fills. The unit factors read from
 * the project (mLengthFactor and the others) scale every length, area, volume, mass and angle
 * converted afterwards, while the per-element strings mRepresentationType and mProfileDefName
 * collect which item types and profile names the recursive geometry conversion met.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;

using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;

using TALLENEX.Shared.Graphics3D;

using TALLENEX.Shared.Utility;
using StruMIS.BIMReview.Interop.IFC;

//============================

using IfcArbitraryClosedProfileDef = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcArbitraryClosedProfileDef;
using IfcArbitraryProfileDefWithVoids = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcArbitraryProfileDefWithVoids;
using IfcAxis1Placement = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcAxis1Placement;
using IfcAxis2Placement = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcAxis2Placement;
using IfcAxis2Placement2D = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcAxis2Placement2D;
using IfcAxis2Placement3D = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcAxis2Placement3D;
using IfcBoolean = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcBoolean;
using IfcBooleanClippingResult = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcBooleanClippingResult;
using IfcBooleanOperand = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcBooleanOperand;
using IfcBooleanResult = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcBooleanResult;
using IfcCartesianPoint = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcCartesianPoint;
using IfcCartesianTransformationOperator = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcCartesianTransformationOperator;
using IfcCircleProfileDef = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcCircleProfileDef;
using IfcCompositeCurve = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcCompositeCurve;
using IfcCompositeCurveSegment = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcCompositeCurveSegment;
using IfcCompositeProfileDef = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcCompositeProfileDef;
using IfcConnectedFaceSet = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcConnectedFaceSet;
using IfcConversionBasedUnit = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcConversionBasedUnit;
using IfcCurve = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcCurve;
using IfcDerivedMeasureValue = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcDerivedMeasureValue;
using IfcDerivedProfileDef = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcDerivedProfileDef;
using IfcDerivedUnit = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcDerivedUnit;
using IfcDirection = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcDirection;
using IfcElement = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcElement;
using IfcElementQuantity = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcElementQuantity;
using IfcEllipseProfileDef = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcEllipseProfileDef;
using IfcExtrudedAreaSolid = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcExtrudedAreaSolid;
using IfcFace = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcFace;
using IfcFaceBasedSurfaceModel = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcFaceBasedSurfaceModel;
using IfcFaceBound = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcFaceBound;
using IfcFaceOuterBound = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcFaceOuterBound;
using IfcFacetedBrep = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcFacetedBrep;
using IfcForceMeasure = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcForceMeasure;
using IfcGeometricSet = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcGeometricSet;
using IfcHalfSpaceSolid = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcHalfSpaceSolid;
using IfcLengthMeasure = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcLengthMeasure;
using IfcLoop = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcLoop;
using IfcLocalPlacement = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcLocalPlacement;
using IfcMappedItem = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcMappedItem;
using IfcMaterial = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcMaterial;
using IfcMaterialLayer = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcMaterialLayer;
using IfcMaterialLayerSet = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcMaterialLayerSet;
using IfcMaterialLayerSetUsage = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcMaterialLayerSetUsage;
using IfcMaterialList = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcMaterialList;
using IfcMeasureValue = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcMeasureValue;
using IfcNamedUnit = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcNamedUnit;
using IfcObjectPlacement = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcObjectPlacement;
using IfcOpeningElement = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcOpeningElement;
using IfcParameterValue = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcParameterValue;
using IfcPhysicalQuantity = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcPhysicalQuantity;
using IfcPlacement = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcPlacement;
using IfcPlaneAngleMeasure = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcPlaneAngleMeasure;
using IfcPolygonalBoundedHalfSpace = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcPolygonalBoundedHalfSpace;
using IfcPolyline = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcPolyline;
using IfcPolyLoop = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcPolyLoop;
using IfcPressureMeasure = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcPressureMeasure;
using IfcProduct = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcProduct;
using IfcProductRepresentation = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcProductRepresentation;
using IfcProfileDef = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcProfileDef;
using IfcProject = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcProject;
using IfcPropertyEnumeratedValue = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcPropertyEnumeratedValue;
using IfcPropertyReferenceValue = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcPropertyReferenceValue;
using IfcPropertySet = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcPropertySet;
using IfcPropertySingleValue = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcPropertySingleValue;
using IfcQuantityArea = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcQuantityArea;
using IfcQuantityCount = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcQuantityCount;
using IfcQuantityLength = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcQuantityLength;
using IfcQuantityVolume = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcQuantityVolume;
using IfcQuantityWeight = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcQuantityWeight;
using IfcRatioMeasure = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcRatioMeasure;
using IfcReal = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcReal;
using IfcRectangleProfileDef = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcRectangleProfileDef;
using IfcRepresentation = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcRepresentation;
using IfcRepresentationContext = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcRepresentationContext;
using IfcRepresentationItem = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcRepresentationItem;
using IfcRevolvedAreaSolid = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcRevolvedAreaSolid;
using IfcRelAssociatesMaterial = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcRelAssociatesMaterial;
using IfcRelVoidsElement = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcRelVoidsElement;
using IfcRelFillsElement = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcRelFillsElement;
using IfcRoot = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcRoot;
using IfcSimpleValue = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcSimpleValue;
using IfcSIUnit = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcSIUnit;
using IfcSIPrefix = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcSIPrefix;
using IfcSIUnitName = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcSIUnitName;
using IfcUnit = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcUnit;
using IfcUnitEnum = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcUnitEnum;
using IfcComplexProperty = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcComplexProperty;
using IfcProperty = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcProperty;
using IfcRelDefinesByProperties = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcRelDefinesByProperties;
using IfcRelDefinesByType = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcRelDefinesByType;
using IfcRelAggregates = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcRelAggregates;
using IfcRelationship = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcRelationship;
using IfcShellBasedSurfaceModel = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcShellBasedSurfaceModel;
using IfcSpatialStructureElement = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcSpatialStructureElement;
using IfcSweptAreaSolid = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcSweptAreaSolid;
using IfcTrimmedCurve = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcTrimmedCurve;
using IfcTrimmingPreference = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcTrimmingPreference;
using IfcTrimmingSelect = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcTrimmingSelect;
using IfcValue = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcValue;
using IfcPropertyDefinition = StruMIS.BIMReview.Interop.IFC.IFC2X.IfcPropertyDefinition;

namespace TALLENEX.Applications.StruWalker.Controls.IFC
{
	public partial class Ifc2XConverter : IfcConverter
	{
		/// <summary>
		/// Links each source element to the entity built from it. It is filled only in the element
		/// pass of ConvertIfcList and read afterwards when voids, fills and relationship attributes
		/// are attached, so an element that failed to convert is left out of those steps.
		/// Dictionary.Add throws on a repeated element key.
		/// </summary>
		private Dictionary<IfcElement, Entity> mElementMap = new Dictionary<IfcElement, Entity>();

		/// <summary>
		/// Passes the model and the bolt and weld exclusion switches straight to the base
		/// converter; this class adds no setup of its own.
		/// </summary>
		public Ifc2XConverter(StruWalkerModel model, bool excludeBolts, bool excludeWelds) :
			base(model, excludeBolts, excludeWelds)
		{
		}

		/// <summary>
		/// Converts the whole entity list in passes and reports through elementCount how many
		/// elements were found, including those that failed to convert. Per-element and
		/// per-relationship failures are caught, turned into lines in mMessages and skipped, so one
		/// bad entity does not stop the import.
		/// </summary>
		public override void ConvertIfcList(List<StepEntity> entityList, ref int elementCount)
		{
			#region Add attribute definitions to model

			// Registers the fixed attributes that ConvertElement writes with SetAttribute; this
			// has to happen before any element is converted.
			mModel.AddAttributeDefinition("EntityNumber", typeof(Int32));
            mModel.AddAttributeDefinition("RepresentationType", typeof(String));
			mModel.AddAttributeDefinition("GlobalId", typeof(String));
			mModel.AddAttributeDefinition("Name", typeof(String));
			mModel.AddAttributeDefinition("Description", typeof(String));
			mModel.AddAttributeDefinition("ProfileDefName", typeof(String));
			mModel.AddAttributeDefinition("ElementType", typeof(String));
			mModel.AddAttributeDefinition("ObjectType", typeof(String));
			mModel.AddAttributeDefinition("Tag", typeof(String));

			#endregion //Add attribute definitions to model

			//sort types
			List<StepEntity> unhandled = new List<StepEntity>();
			List<IfcProject> projects = new List<IfcProject>();
			List<IfcRelAggregates> aggregates = new List<IfcRelAggregates>();
            List<IfcElement> elements = new List<IfcElement>();
			List<IfcSpatialStructureElement> structureElements = new List<IfcSpatialStructureElement>();
			List<IfcRelationship> relationships = new List<IfcRelationship>();

			List<IfcRelVoidsElement> voids = new List<IfcRelVoidsElement>();
			List<IfcRelFillsElement> fills = new List<IfcRelFillsElement>();

			// The type tests run in order and the first match wins, so IfcElement is checked
			// before the relationship and spatial kinds. Property sets are not collected because
			// they are reached through IfcRelDefinesByProperties instead; anything else is
			// collected in unhandled.
			foreach (StepEntity ifcEntity in entityList)
			{
				if (ifcEntity is IfcElement)
				{
					elements.Add(ifcEntity as IfcElement);
				}
				else if (ifcEntity is IfcRelAggregates)
				{
					aggregates.Add(ifcEntity as IfcRelAggregates);
				}
				else if (ifcEntity is IfcSpatialStructureElement)
				{
					structureElements.Add(ifcEntity as IfcSpatialStructureElement);
				}
				else if (ifcEntity is IfcRelDefinesByProperties ||
						 ifcEntity is IfcRelAssociatesMaterial ||
						 ifcEntity is IfcRelDefinesByType
						 )
				{
					relationships.Add(ifcEntity as IfcRelationship);
				}
				else if (ifcEntity is IfcProject)
				{
					projects.Add(ifcEntity as IfcProject);
				}
				else if (ifcEntity is IfcRelVoidsElement)
				{
					voids.Add(ifcEntity as IfcRelVoidsElement);
				}
				else if (ifcEntity is IfcRelFillsElement)
				{
					fills.Add(ifcEntity as IfcRelFillsElement);
				}
				else if (ifcEntity is IfcPropertySet)
				{
				}
				else
				{
					unhandled.Add(ifcEntity);
				}
			}

			//projects
			Debug.Assert(projects.Count == 1);
            // Only the first project is read: its GlobalId becomes the model Identifier and its
            // unit assignments set the factors that all later geometry and quantity conversion
            // multiplies by. The assert flags a file with other than one project in debug builds;
            // with none, the factors keep whatever values they already had.
            if (projects.Count > 0)
            {
                mModel.Identifier = ToGuid(projects[0].GlobalId.Value).ToString();
                SetProjectProperties(projects[0]);
            }


			//elements
			int oldProgressValue = 0;
			// Progress is spread evenly over the elements. With 400 elements factor is 0.25, so
			// progressValue crosses a new whole percent every fourth element and ReportProgress
			// fires once per percent. With no elements factor is infinite, but the loop body never
			// runs.
			float factor = 100.0f / elements.Count, progressValue = 0.0f;
			foreach (IfcElement element in elements)
			{
				try
				{
					// Both strings are appended to while this element's geometry is converted and
					// are then stored by ConvertElement, so they must be cleared here or one
					// element's item types and profile names would carry into the next.
					mRepresentationType = string.Empty;
					mProfileDefName = string.Empty;

					//convert and add element
					Entity convertedElement = ConvertElement(element);
					if (convertedElement != null)
					{
						// The entity is mapped and added before its properties are assigned
						// because AssignAttributeCollection only writes to elements it can find in
						// mElementMap.
						mElementMap.Add(element, convertedElement);
						mModel.AddEntity(convertedElement);

						//convert the element properties and add to model attributes
						AttributeCollection atts = ConvertElementProperties(element);
						// Reflected properties of the element's own class are attached first;
						// later relationship attributes with the same definition do not overwrite
						// them.
						AssignAttributeCollection(atts, element);
					}
				}
				catch (Exception ex)
				{
					// The message names the element class and GlobalId; the element stays out of
					// mElementMap and the model.
					string message = string.Format("Cannot convert {0} GlobalId=\"{1}\" with: {2}", element.GetType().Name, element.GlobalId.Value, ex.Message);
					mMessages.Add(message);
				}
				progressValue += factor;
				if ((int)progressValue != oldProgressValue)
				{
					oldProgressValue = (int)progressValue;
					ReportProgress(oldProgressValue);
				}
			}

			// Groups voiding relations by the building element they cut. Each element maps to a
			// comma-separated list of its opening GlobalIds, so two relations on one wall with
			// openings A and B give "A,B".
			Dictionary<IfcElement, string> elementMap = new Dictionary<IfcElement, string>();
			//sort voids parsed from file
			foreach (IfcRelVoidsElement voidEl in voids)
			{
				string openings = null;

				if (elementMap.TryGetValue((IfcElement)voidEl.RelatingBuildingElement, out openings))
				{
					openings += ",";
					openings += voidEl.RelatedOpeningElement.GlobalId.Value;
					elementMap[(IfcElement)voidEl.RelatingBuildingElement] = openings;
				}
				else
				{
					elementMap.Add((IfcElement)voidEl.RelatingBuildingElement, voidEl.RelatedOpeningElement.GlobalId.Value);
				}
			}

			//assign voids to the relating element
			if (elementMap.Count > 0)
			{
				// The VoidElements definition is only created when at least one void relation
				// exists, and the list is only attached to building elements that converted
				// successfully.
				AttributeDefinition def = mModel.AddAttributeDefinition("VoidElements", typeof(string));

				foreach (IfcElement keyEl in elementMap.Keys)
				{
					Entity entity = null;

					if (mElementMap.TryGetValue(keyEl, out entity))
					{
						entity.Attributes.Add(def, elementMap[keyEl]);
					}
				}
			}

			// The same grouping in the other direction: each opening maps to a comma-separated
			// list of the GlobalIds of the elements that fill it.
			Dictionary<IfcOpeningElement, string> openingsMap = new Dictionary<IfcOpeningElement, string>();

			//sort fills parsed from file
			foreach (IfcRelFillsElement fillEl in fills)
			{
				string fillEle = null;

				if (openingsMap.TryGetValue(fillEl.RelatingOpeningElement, out fillEle))
				{
					fillEle += ",";
					fillEle += fillEl.RelatedBuildingElement.GlobalId.Value;
					openingsMap[fillEl.RelatingOpeningElement] = fillEle;
				}
				else
				{
					openingsMap.Add(fillEl.RelatingOpeningElement, fillEl.RelatedBuildingElement.GlobalId.Value);
				}
			}

			//assign fills to the relating element
			if (openingsMap.Count > 0)
			{
				// Openings are used here as mElementMap keys, so the FillElements list lands on
				// the opening's own entity when that opening was converted.
				AttributeDefinition def = mModel.AddAttributeDefinition("FillElements", typeof(string));

				foreach (IfcOpeningElement keyEl in openingsMap.Keys)
				{
					Entity entity = null;

					if (mElementMap.TryGetValue(keyEl, out entity))
					{
						entity.Attributes.Add(def, openingsMap[keyEl]);
					}
				}
			}

			//relationships
			foreach (IfcRelationship ifcrelationship in relationships)
			{
				// Relationship attributes are attached only after all elements exist, since one
				// relation can name several elements and each must already be in mElementMap to
				// receive the collection. A relation whose RelatedObjects is null is reported as a
				// message instead of converted.
				try
				{
					AttributeCollection atts = null;

					if (ifcrelationship is IfcRelDefinesByProperties)
					{
						IfcRelDefinesByProperties rdbp = ifcrelationship as IfcRelDefinesByProperties;
						if (rdbp.RelatedObjects == null) throw new Exception(string.Format("IfcRelDefinesByProperties #{0} with no related objects", rdbp.Number));
						atts = ConvertRelDefinesByProperties(rdbp);
						// RelatedObjects is passed as the params array, so every related object
						// that is a converted element receives the same attribute values.
						AssignAttributeCollection(atts, rdbp.RelatedObjects);
					}
					else if (ifcrelationship is IfcRelAssociatesMaterial)
					{
						IfcRelAssociatesMaterial ram = ifcrelationship as IfcRelAssociatesMaterial;
						if (ram.RelatedObjects == null) throw new Exception(string.Format("IfcRelAssociatesMaterial #{0} with no related objects", ram.Number));
						atts = ConvertRelAssociatesMaterial(ram);
                        AssignAttributeCollection(atts, ram.RelatedObjects);
					}
					else if (ifcrelationship is IfcRelDefinesByType)
					{
						// Type relations are only checked for related objects; no attributes come
						// from them.
						IfcRelDefinesByType rdbt = ifcrelationship as IfcRelDefinesByType;
						if (rdbt.RelatedObjects == null) throw new Exception(string.Format("IfcRelDefinesByType #{0} with no related objects", rdbt.Number));
					}
				}
				catch (Exception ex)
				{
					string message = string.Format("Cannot convert {0}, entity number {1}, with: {2}", ifcrelationship.GetType().Name, ifcrelationship.Number, ex.Message);
					mMessages.Add(message);
				}
			}

			// Counts every element entity found, whether or not it converted.
			elementCount = elements.Count;
		}

		/// <summary>
		/// Raises ProgressEvent only when a handler is attached, with the percentage as
		/// ProgressPercentage and no user state.
		/// </summary>
		private void ReportProgress(int progressValue)
		{
			if (ProgressEvent != null)
			{
				ProgressEvent(this, new ProgressChangedEventArgs(progressValue, null));
			}
		}


		public override event ProgressChangedEventHandler ProgressEvent = null;

		/// <summary>
		/// Turns the public properties declared directly on the element's concrete class into
		/// attributes by reflection; the DeclaringType test skips properties inherited from base
		/// classes. Null values are dropped, enum values become their names, IFC values go through
		/// ConvertValue, and any other object is stored as it is.
		/// </summary>
		private AttributeCollection ConvertElementProperties(IfcElement element)
		{
			AttributeCollection atts = new AttributeCollection();

			Type t = element.GetType ();
			PropertyInfo [] pis = t.GetProperties ();
			foreach (PropertyInfo pi in pis)
			{
				if (pi.DeclaringType == t)
				{
					Object val = pi.GetValue (element, null);

					if (val != null)
					{
						//convert the object value
						if (val.GetType().IsEnum)
						{
							val = val.ToString ();
						}
						else if (val is IfcValue)
						{
							val = ConvertValue (val as IfcValue);
						}

						AddAttributeToCollection (pi.Name, val, atts);
					}
				}
			}

			return atts;
		}

		/// <summary>
		/// Walks the project's unit assignment and keeps factors for length, area, volume, plane
		/// angle and mass; a later unit of the same kind overrides an earlier one. SI and
		/// conversion-based units of every other kind are still passed through GetUnitConversion,
		/// so an unsupported prefix on any of them throws NotImplementedException out of
		/// ConvertIfcList.
		/// </summary>
		private void SetProjectProperties(IfcProject project)
		{
			foreach (IfcUnit unit in project.UnitsInContext.Units)
			{
				IfcUnitEnum unitEnum = IfcUnitEnum.USERDEFINED;
				double factor = 1.0;

				if (unit is IfcSIUnit || unit is IfcConversionBasedUnit)
				{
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
					IfcDerivedUnit derivedUnit = unit as IfcDerivedUnit;
				}
			}
		}

		/// <summary>
		/// Computes the factor that turns a value in the given unit into working units: millimetres
		/// for length, square millimetres for area, cubic millimetres for volume, degrees for plane
		/// angle and kilograms for mass, with 1 for the other recognised SI units. Conversion-based
		/// units recurse on their base unit and multiply by the stated value. unitEnum is set to
		/// the unit's declared type for the caller's switch.
		/// </summary>
		private void GetUnitConversion(IfcUnit unit, ref IfcUnitEnum unitEnum, ref double factor)
		{
			if (unit is IfcSIUnit)
			{
				IfcSIUnit siUnit = unit as IfcSIUnit;

				// SI units given by dimensional exponents rather than a named unit are not
				// supported and throw.
				if (siUnit.Dimensions != null)
				{
					throw new NotImplementedException();
				}

				unitEnum = siUnit.UnitType;
				if ((siUnit.UnitType == IfcUnitEnum.LENGTHUNIT) && (siUnit.Name == IfcSIUnitName.METRE))
				{
					// Metre to millimetres: a plain metre gives 1000, MILLI gives 1 and CENTI
					// gives 10; any other prefix throws.
					factor = 1000;
					if (siUnit.Prefix.HasValue)
					{
						if (siUnit.Prefix.Value == IfcSIPrefix.MILLI) factor = 1;
						else if (siUnit.Prefix.Value == IfcSIPrefix.CENTI) factor = 10;
						else throw new NotImplementedException();
					}
				}
                else if ((siUnit.UnitType == IfcUnitEnum.AREAUNIT) && (siUnit.Name == IfcSIUnitName.SQUARE_METRE))
				{
                    // Square metre to square millimetres: 1e6 unprefixed, 1 for square
                    // millimetres, 100 for square centimetres.
                    factor = 1e6;
                    if (siUnit.Prefix.HasValue)
                    {
                        if (siUnit.Prefix.Value == IfcSIPrefix.MILLI) factor = 1;
                        else if (siUnit.Prefix.Value == IfcSIPrefix.CENTI) factor = 100;
                        else throw new NotImplementedException();
                    }
				}
                else if ((siUnit.UnitType == IfcUnitEnum.VOLUMEUNIT) && (siUnit.Name == IfcSIUnitName.CUBIC_METRE))
				{
                    // Cubic metre to cubic millimetres: 1e9 unprefixed, 1 for cubic millimetres,
                    // 1000 for cubic centimetres.
                    factor = 1e9;
                    if (siUnit.Prefix.HasValue)
                    {
                        if (siUnit.Prefix.Value == IfcSIPrefix.MILLI) factor = 1;
                        else if (siUnit.Prefix.Value == IfcSIPrefix.CENTI) factor = 1000;
                        else throw new NotImplementedException();
                    }
				}
                else if ((siUnit.UnitType == IfcUnitEnum.PLANEANGLEUNIT) && (siUnit.Name == IfcSIUnitName.RADIAN))
				{
                    // Radians to degrees, about 57.2958, so an angle of pi/2 radians becomes 90.
                    factor = 180.0 / Math.PI;
                    if (siUnit.Prefix.HasValue)
                    {
                        throw new NotImplementedException();
                    }
                }
                else if ((siUnit.UnitType == IfcUnitEnum.TIMEUNIT) && (siUnit.Name == IfcSIUnitName.SECOND))
                {
                    factor = 1;
                    if (siUnit.Prefix.HasValue)
                    {
                        throw new NotImplementedException();
                    }
                }
                else if ((siUnit.UnitType == IfcUnitEnum.ELECTRICCURRENTUNIT) && (siUnit.Name == IfcSIUnitName.AMPERE))
                {
                    factor = 1;
                    if (siUnit.Prefix.HasValue)
                    {
                        throw new NotImplementedException();
                    }
                }
                else if ((siUnit.UnitType == IfcUnitEnum.ELECTRICVOLTAGEUNIT) && (siUnit.Name == IfcSIUnitName.VOLT))
                {
                    factor = 1;
                    if (siUnit.Prefix.HasValue)
                    {
                        throw new NotImplementedException();
                    }
                }
                else if ((siUnit.UnitType == IfcUnitEnum.ELECTRICRESISTANCEUNIT) && (siUnit.Name == IfcSIUnitName.OHM))
                {
                    factor = 1;
                    if (siUnit.Prefix.HasValue)
                    {
                        throw new NotImplementedException();
                    }
                }
                else if ((siUnit.UnitType == IfcUnitEnum.POWERUNIT) && (siUnit.Name == IfcSIUnitName.WATT))
                {
                    factor = 1;
                    if (siUnit.Prefix.HasValue)
                    {
                        throw new NotImplementedException();
                    }
                }
				else if ((siUnit.UnitType == IfcUnitEnum.MASSUNIT) && (siUnit.Name == IfcSIUnitName.GRAM))
				{
                    // The base SI mass unit here is the gram. The factor turns grams into
                    // kilograms (1e-3), and a KILO prefix gives 1.
                    factor = 1e-3;
                    if (siUnit.Prefix.HasValue)
                    {
                        if (siUnit.Prefix.Value == IfcSIPrefix.KILO) factor = 1;
                        else throw new NotImplementedException();
                    }
				}
                else if ((siUnit.UnitType == IfcUnitEnum.SOLIDANGLEUNIT) && (siUnit.Name == IfcSIUnitName.STERADIAN))
                {
                    factor = 1;
                    if (siUnit.Prefix.HasValue)
                    {
                        throw new NotImplementedException();
                    }
                }
                else if ((siUnit.UnitType == IfcUnitEnum.THERMODYNAMICTEMPERATUREUNIT) && (siUnit.Name == IfcSIUnitName.DEGREE_CELSIUS))
                {
                    factor = 1;
                    if (siUnit.Prefix.HasValue)
                    {
                        throw new NotImplementedException();
                    }
                }
                else if ((siUnit.UnitType == IfcUnitEnum.PRESSUREUNIT) && (siUnit.Name == IfcSIUnitName.PASCAL))
				{
                    factor = 1;
                    if (siUnit.Prefix.HasValue)
                    {
                        throw new NotImplementedException();
                    }
                }
                else if ((siUnit.UnitType == IfcUnitEnum.LUMINOUSFLUXUNIT) && (siUnit.Name == IfcSIUnitName.LUMEN))
                {
                    factor = 1;
                    if (siUnit.Prefix.HasValue)
                    {
                        throw new NotImplementedException();
                    }
                }
                else if ((siUnit.UnitType == IfcUnitEnum.ILLUMINANCEUNIT) && (siUnit.Name == IfcSIUnitName.LUX))
                {
                    factor = 1;
                    if (siUnit.Prefix.HasValue)
                    {
                        throw new NotImplementedException();
                    }
                }
                else if ((siUnit.UnitType == IfcUnitEnum.FREQUENCYUNIT) && (siUnit.Name == IfcSIUnitName.HERTZ))
                {
                    factor = 1;
                    if (siUnit.Prefix.HasValue)
                    {
                        throw new NotImplementedException();
                    }
                }
                else if ((siUnit.UnitType == IfcUnitEnum.LUMINOUSINTENSITYUNIT) && (siUnit.Name == IfcSIUnitName.CANDELA))
                {
                    factor = 1;
                    if (siUnit.Prefix.HasValue)
                    {
                        throw new NotImplementedException();
                    }
                }
                else if ((siUnit.UnitType == IfcUnitEnum.FORCEUNIT) && (siUnit.Name == IfcSIUnitName.NEWTON))
				{
                    factor = 1;
                    if (siUnit.Prefix.HasValue)
                    {
                        throw new NotImplementedException();
                    }
                }
			    else
				{
					// A unit type paired with a name not matched above gets factor 1, which leaves
					// its values unscaled.
					factor = 1;
				}
			}
			else if (unit is IfcConversionBasedUnit)
			{
				// A conversion-based unit is its base unit scaled by a number. An inch given as
				// 0.0254 of a metre gives 1000 × 0.0254 = 25.4 mm per inch. A degree given as
				// about 0.01745 radian gives about 57.2958 × 0.01745 ≈ 1.
				IfcConversionBasedUnit convertedUnit = unit as IfcConversionBasedUnit;
				double convertedFactor = 1.0;
				IfcUnitEnum convertedUnitEnum = IfcUnitEnum.USERDEFINED;

				GetUnitConversion(convertedUnit.ConversionFactor.UnitComponent, ref convertedUnitEnum, ref convertedFactor);
				// In debug builds this asserts that the base unit's type agrees with the declared
				// type; release builds use the declared type regardless.
				Debug.Assert (convertedUnitEnum == convertedUnit.UnitType);

				unitEnum = convertedUnit.UnitType;

				if (convertedUnit.ConversionFactor.ValueComponent is IfcRatioMeasure)
				{
					IfcRatioMeasure rm = (IfcRatioMeasure)convertedUnit.ConversionFactor.ValueComponent;
					factor = convertedFactor * rm.Value;
				}
				else if (convertedUnit.ConversionFactor.ValueComponent is IfcReal)
				{
					IfcReal r = (IfcReal)convertedUnit.ConversionFactor.ValueComponent;
					factor = convertedFactor * r.Value;
				}
				else if (convertedUnit.ConversionFactor.ValueComponent is IfcPlaneAngleMeasure)
				{
					IfcPlaneAngleMeasure pam = (IfcPlaneAngleMeasure)convertedUnit.ConversionFactor.ValueComponent;
					factor = convertedFactor * pam.Value;
				}
				else if (convertedUnit.ConversionFactor.ValueComponent is IfcLengthMeasure)
				{
					IfcLengthMeasure lm = (IfcLengthMeasure)convertedUnit.ConversionFactor.ValueComponent;
					factor = convertedFactor * lm.Value;
				}
				else if (convertedUnit.ConversionFactor.ValueComponent is IfcForceMeasure)
				{
					IfcForceMeasure fm = (IfcForceMeasure)convertedUnit.ConversionFactor.ValueComponent;
					factor = convertedFactor * fm.Value;
				}
				else if (convertedUnit.ConversionFactor.ValueComponent is IfcPressureMeasure)
				{
					IfcPressureMeasure pm = (IfcPressureMeasure)convertedUnit.ConversionFactor.ValueComponent;
					factor = convertedFactor * pm.Value;
				}
				else
				{
					// Value kinds other than the six listed throw, and the exception propagates
					// out of the project-reading step.
					throw new NotImplementedException();
				}
			}
		}

		/// <summary>
		/// Copies an attribute collection onto every given object that is a converted element.
		/// Objects that are not elements, or whose element failed to convert, are skipped. A
		/// definition already on the entity keeps its existing value, so the first source to set a
		/// definition wins: element reflection first, then relationships in file order. A null
		/// collection is ignored.
		/// </summary>
		private void AssignAttributeCollection(AttributeCollection atts, params IfcRoot[] objects)
		{
			if (atts != null)
			{
				foreach (IfcRoot o in objects)
				{
                    if ((o is IfcElement) && mElementMap.ContainsKey(o as IfcElement))
                    {
				        Entity entity = mElementMap[o as IfcElement];

					    foreach (var kv in atts)
					    {
						    if (entity.Attributes.ContainsKey(kv.Key))
						    {
							    var value = entity.Attributes[kv.Key];
						    }
						    else
						    {
							    entity.Attributes.Add(kv.Key, kv.Value);
						    }
					    }
                    }
				}
			}
		}

        /// <summary>
        /// Reads the material association into attributes. A single material gives "Material" and a
        /// list gives Material0, Material1 and so on. A layer set, given directly or through a
        /// usage, gives MaterialLayer{i} names and MaterialLayerThickness{i} values. Any other
        /// material kind returns an empty collection.
        /// </summary>
        private AttributeCollection ConvertRelAssociatesMaterial(IfcRelAssociatesMaterial ram)
		{
			AttributeCollection atts = new AttributeCollection ();

            if (ram.RelatingMaterial is IfcMaterial)
            {
                IfcMaterial m = ram.RelatingMaterial as IfcMaterial;
                AddAttributeToCollection("Material", m.Name.Value, atts);
            }
            else if (ram.RelatingMaterial is IfcMaterialList)
            {
                IfcMaterialList ml = ram.RelatingMaterial as IfcMaterialList;
                for (int i = 0; i < ml.Materials.Length; i++)
                {
                    IfcMaterial m = ml.Materials[i];
                    AddAttributeToCollection("Material" + i, m.Name.Value, atts);
                }
            }
            else if (ram.RelatingMaterial is IfcMaterialLayerSetUsage)
            {
                IfcMaterialLayerSetUsage mlsu = ram.RelatingMaterial as IfcMaterialLayerSetUsage;
                for (int i = 0; i < mlsu.ForLayerSet.MaterialLayers.Length; i++)
                {
                    IfcMaterialLayer ml = mlsu.ForLayerSet.MaterialLayers[i];
                    // A layer without a material gets no name attribute, but its thickness is
                    // still recorded under the same index.
                    if (ml.Material != null) AddAttributeToCollection("MaterialLayer" + i, ml.Material.Name.Value, atts);
                    // Thickness is scaled by the project length factor before it becomes a Length,
                    // so 0.2 in metres gives 200.
                    Length length = (Length)ConvertLengthMeasure(ml.LayerThickness.Value);
                    AddAttributeToCollection("MaterialLayerThickness" + i, length, atts);
                }
            }
            else if (ram.RelatingMaterial is IfcMaterialLayerSet)
            {
                IfcMaterialLayerSet mls = ram.RelatingMaterial as IfcMaterialLayerSet;
                for (int i = 0; i < mls.MaterialLayers.Length; i++)
                {
                    IfcMaterialLayer ml = mls.MaterialLayers[i];
                    if (ml.Material != null) AddAttributeToCollection("MaterialLayer" + i, ml.Material.Name.Value, atts);
                    Length length = (Length)ConvertLengthMeasure(ml.LayerThickness.Value);
                    AddAttributeToCollection("MaterialLayerThickness" + i, length, atts);
                }
            }

			return atts;
		}

		/// <summary>
		/// Dispatches a property relation to the property-set or quantity converter. Any other
		/// definition kind throws, and the relationship loop records that as a message.
		/// </summary>
		private AttributeCollection ConvertRelDefinesByProperties(IfcRelDefinesByProperties rdbp)
		{
			AttributeCollection atts = null;

			if (rdbp.RelatingPropertyDefinition is IfcPropertySet)
			{
				atts = ConvertPropertySet(rdbp.RelatingPropertyDefinition as IfcPropertySet);
			}
			else if (rdbp.RelatingPropertyDefinition is IfcElementQuantity)
			{
				atts = ConvertElementQuantity(rdbp.RelatingPropertyDefinition as IfcElementQuantity);
			}
			else
			{
				throw new NotImplementedException();
			}

			return atts;
		}

		/// <summary>
		/// Converts one quantity to a typed value using the project factors. Area, volume and
		/// weight are multiplied by the area, volume and mass factors, lengths go through
		/// ConvertLengthMeasure, and counts are returned unscaled. For example, a volume of 0.5 in
		/// cubic metres becomes 5e8 with factor 1e9.
		/// </summary>
		private Object ConvertPhysicalQuantity(IfcPhysicalQuantity physicalQuantity)
		{
			Object ret = null;

			if (physicalQuantity is IfcQuantityArea)
			{
				IfcQuantityArea pqa = (physicalQuantity as IfcQuantityArea);
				Area area = (Area)(mAreaFactor * pqa.AreaValue.Value);
                ret = area;
			}
			else if (physicalQuantity is IfcQuantityCount)
			{
				IfcQuantityCount pqa = (physicalQuantity as IfcQuantityCount);
				ret = pqa.CountValue.Value;
			}
			else if (physicalQuantity is IfcQuantityLength)
			{
				IfcQuantityLength pqa = (physicalQuantity as IfcQuantityLength);
				Length length = (Length)ConvertLengthMeasure(pqa.LengthValue);
                ret = length;
			}
			else if (physicalQuantity is IfcQuantityVolume)
			{
				IfcQuantityVolume pqa = (physicalQuantity as IfcQuantityVolume);
				Volume volume = (Volume)(mVolumeFactor * pqa.VolumeValue.Value);
                ret = volume;
			}
			else if (physicalQuantity is IfcQuantityWeight)
			{
				IfcQuantityWeight pqa = (physicalQuantity as IfcQuantityWeight);
				Mass mass = (Mass)(mMassFactor * pqa.WeightValue.Value);
                ret = mass;
			}
			else
			{
				throw new NotImplementedException();
			}

			return ret;
		}

		/// <summary>
		/// Each quantity becomes one attribute named after the quantity. A repeated name with the
		/// same value type keeps only the first value, because AddAttributeToCollection ignores a
		/// definition already in the collection.
		/// </summary>
		private AttributeCollection ConvertElementQuantity(IfcElementQuantity elementQuantity)
		{
			AttributeCollection atts = new AttributeCollection();

			foreach (IfcPhysicalQuantity pq in elementQuantity.Quantities)
			{
				object value = ConvertPhysicalQuantity(pq);
				if (value != null) AddAttributeToCollection(pq.Name.Value, value, atts);
			}

			return atts;
		}

		/// <summary>
		/// Routes a value by its kind to the measure, simple or derived converter. Any other kind
		/// yields null, which callers treat as no attribute.
		/// </summary>
		private Object ConvertValue(IfcValue value)
		{
			if (value is IfcMeasureValue) return ConvertMeasureValue(value as IfcMeasureValue); 
			else if (value is IfcSimpleValue) return ConvertSimpleValue(value as IfcSimpleValue);
			else if (value is IfcDerivedMeasureValue) return ConvertDerivedMeasureValue(value as IfcDerivedMeasureValue); 
			else return null;
		}

		private object ConvertPropertySingleValue(IfcPropertySingleValue psv)
		{
			object val = ConvertValue(psv.NominalValue);
			return val;
		}

		/// <summary>
		/// Adds the attributes for one property, recursing into complex properties so their members
		/// are flattened into the same collection under their own names, without the parent name.
		/// Unsupported property kinds throw NotImplementedException, and the whole relation being
		/// converted then contributes no attributes.
		/// </summary>
		private void ConvertProperty(IfcProperty property, AttributeCollection atts)
		{
            if (property is IfcPropertySingleValue)
            {
                object val = ConvertPropertySingleValue (property as IfcPropertySingleValue);
                if (val != null) AddAttributeToCollection(property.Name.Value, val, atts);
            }
            else if (property is IfcPropertyEnumeratedValue)
            {
                IfcPropertyEnumeratedValue pev = property as IfcPropertyEnumeratedValue;
                // Enumerated values are joined with no separator, so values "A" and "B" become
                // "AB". Null entries are skipped, and an empty result adds nothing.
                string val = string.Empty;
                foreach (IfcValue v in pev.EnumerationValues)
                {
                    if (v != null)
                    {
                        object o = ConvertValue(v);
                        val += o.ToString();
                    }
                }
                if (val != string.Empty) AddAttributeToCollection(property.Name.Value, val, atts);
            }
			else if (property is IfcComplexProperty)
			{
				IfcComplexProperty cp = property as IfcComplexProperty;

				foreach (IfcProperty pr in cp.HasProperties)
				{
					ConvertProperty(pr, atts);
				}
			}
			else if (property is IfcPropertyReferenceValue)
			{
                // Only material references are supported; the attribute takes the material's name.
                object val = string.Empty;
                IfcPropertyReferenceValue prv = property as IfcPropertyReferenceValue;
                if (prv.PropertyReference is IfcMaterial)
                {
                    IfcMaterial material = prv.PropertyReference as IfcMaterial;
                    val = material.Name.Value;
                }
                else
                {
                    string message = string.Format("Not yet implemented {0} in ConvertProperty", prv.PropertyReference.GetType().Name);
			        throw new NotImplementedException(message);
                }
                AddAttributeToCollection(prv.Name.Value, val, atts);
			}
			else
			{
				string message = string.Format("Not yet implemented {0} in ConvertProperty", property.GetType().Name);
				throw new NotImplementedException(message);
			}
		}

		/// <summary>
		/// Collects all properties of the set into one fresh collection, in set order.
		/// </summary>
		private AttributeCollection ConvertPropertySet(IfcPropertySet ps)
		{
			AttributeCollection atts = new AttributeCollection();

			foreach (IfcProperty pr in ps.HasProperties)
			{
				ConvertProperty(pr, atts);
			}

			return atts;
		}

		/// <summary>
		/// Finds or creates the model attribute definition for this name and value type, then adds
		/// the value unless the collection already has that definition. The lookup key is the name
		/// followed by the value type's full name, so "Width" with a double and "Width" with a
		/// string get the two keys "WidthSystem.Double" and "WidthSystem.String". Null values are
		/// ignored.
		/// </summary>
		private void AddAttributeToCollection(string name, Object value, AttributeCollection attribCollection)
		{
			if (value != null)
			{
				Type valueType = value.GetType ();
                string fullName = name + valueType;

		        AttributeDefinition ad = mModel.GetAttributeDefinition(fullName);

				if (ad == null)
				{
					// A new user definition is registered under the plain name and then re-keyed
					// to fullName, so the next lookup of the same name and type finds it.
					ad = mModel.AddUserAttributeDefinition(name, valueType);
					ad.Key = fullName;
				}

				if (!attribCollection.ContainsKey (ad)) attribCollection.Add (ad, value);
			}
		}


        #region Geometry
        ///////////////////////     GEOMETRY    ////////////////////////////
        #region Geometry Utilities

        private CoordinateSystem ConvertAxis2Placement(IfcAxis2Placement a2p)
        {
            // A 3D placement takes its origin from Location. When Axis is given, Z comes from Axis
            // and X from RefDirection or DefaultAxisX. Y is then built from Z and X, and X is
            // rebuilt from Y and Z, so the three axes end up mutually perpendicular even if
            // RefDirection leans toward Axis. Parts that are missing keep the values a new
            // CoordinateSystem starts with.
            if (a2p is IfcAxis2Placement3D)
            {
                IfcAxis2Placement3D a2p3 = a2p as IfcAxis2Placement3D;

                CoordinateSystem coordSys = new CoordinateSystem();

                if (a2p3.Location != null)
                {
                    coordSys.Origin = ConvertCartesianPoint3(a2p3.Location);
                }

                if (a2p3.Axis != null)
                {
                    coordSys.AxisZ = ConvertDirection(a2p3.Axis);
                    if (a2p3.RefDirection != null) coordSys.AxisX = ConvertDirection(a2p3.RefDirection);
                    else coordSys.AxisX = DefaultAxisX(coordSys.AxisZ);

                    coordSys.AxisY = (coordSys.AxisZ * coordSys.AxisX).GetNormalizedCopy();
                    coordSys.AxisX = (coordSys.AxisY * coordSys.AxisZ).GetNormalizedCopy();
                }

                return coordSys;
            }
            else if (a2p is IfcAxis2Placement2D)
            {
                // A 2D placement keeps Z as the global Z axis and takes X from RefDirection in the
                // XY plane; Y follows from Z and X. Any other placement kind returns null.
                IfcAxis2Placement2D a2p2 = a2p as IfcAxis2Placement2D;

                CoordinateSystem coordSys = new CoordinateSystem();

                if (a2p2.Location != null)
                {
                    coordSys.Origin = ConvertCartesianPoint3(a2p2.Location);
                }

                if (a2p2.RefDirection != null)
                {
                    coordSys.AxisZ = Vector3.ZAxis;
                    coordSys.AxisX = ConvertDirection(a2p2.RefDirection);

                    coordSys.AxisY = (coordSys.AxisZ * coordSys.AxisX).GetNormalizedCopy();
                }

                return coordSys;
            }
            else return null;
        }
 
        /// <summary>
        /// Three ratios are normalised. Two ratios give a vector in the XY plane with z = 0,
        /// returned as given. Other counts throw. Ratios are not scaled by the length factor.
        /// </summary>
        private Vector3 ConvertDirection(IfcDirection dir)
        {
            switch (dir.DirectionRatios.Length)
            {
                case 3:
                    Vector3 v = new Vector3(dir.DirectionRatios[0], dir.DirectionRatios[1], dir.DirectionRatios[2]);
                    v = v.GetNormalizedCopy();
                    return v;
                case 2:
                    return new Vector3(dir.DirectionRatios[0], dir.DirectionRatios[1], 0.0);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Resolves a local placement to global coordinates by first resolving, recursively, the
        /// placement it is relative to. A placement with no parent returns its own frame unchanged,
        /// and a non-local placement yields null, so as a parent it acts as the global frame.
        /// Otherwise the origin is mapped as a position and each axis as a direction through the
        /// parent, so the parent's translation moves the origin but not the axes.
        /// </summary>
        private CoordinateSystem ConvertObjectPlacement(IfcObjectPlacement op)
        {
            if (op is IfcLocalPlacement)
            {
                IfcLocalPlacement lop = op as IfcLocalPlacement;

                CoordinateSystem parentCoordSys = ConvertObjectPlacement(lop.PlacementRelTo);
                CoordinateSystem coordSys = ConvertAxis2Placement(lop.RelativePlacement);

                if (parentCoordSys == null) return coordSys;

                CoordinateSystem result = new CoordinateSystem();

                result.Origin = parentCoordSys.PositionLocalToGlobal(coordSys.Origin);
                result.AxisX = parentCoordSys.VectorLocalToGlobal (coordSys.AxisX);
                result.AxisY = parentCoordSys.VectorLocalToGlobal (coordSys.AxisY);
                result.AxisZ = parentCoordSys.VectorLocalToGlobal (coordSys.AxisZ);

                return result;
            }
            else return null;
        }

        /// <summary>
        /// Returns the bounds with outer bounds first, keeping file order within each group, so
        /// ConvertFace builds outer loops before inner ones. calculateOuter is always set true.
        /// </summary>
        private List<IfcFaceBound> CollectFaceBounds(IfcFaceBound[] fba, ref bool calculateOuter)
        {
            List<IfcFaceBound> l = new List<IfcFaceBound>();

            //put all outer bounds first in the list
            foreach( IfcFaceBound fb in fba)
            {
				if (fb is IfcFaceOuterBound) l.Add (fb);
			}

            calculateOuter = true;

            //then put the rest in the list
			foreach( IfcFaceBound fb in fba)
			{
                if(!(fb is IfcFaceOuterBound)) l.Add(fb);
            }

            return l;
        }

        #endregion

        #region Conversion Utilities

        private Vector2 ConvertCartesianPoint2(IfcCartesianPoint cp)
        {
            // Takes the first two coordinates and scales them from project length units to working
            // units; any third coordinate is dropped.
            return new Vector2(ConvertLengthMeasure(cp.Coordinates[0]), ConvertLengthMeasure(cp.Coordinates[1]));
        }

        private double ConvertLengthMeasure(IfcLengthMeasure value)
        {
            // Every length in the geometry passes through here, so mLengthFactor must already hold
            // the project's length unit; 3.5 in metres becomes 3500.
            return mLengthFactor * value.Value;
        }

        private Vector3 ConvertCartesianPoint3(IfcCartesianPoint cp)
        {
            switch (cp.Coordinates.Length)
            {
                case 3:
                    return new Vector3(ConvertLengthMeasure(cp.Coordinates[0]), ConvertLengthMeasure(cp.Coordinates[1]), ConvertLengthMeasure(cp.Coordinates[2]));
                case 2:
                    return new Vector3(ConvertLengthMeasure(cp.Coordinates[0]), ConvertLengthMeasure(cp.Coordinates[1]), 0.0);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns one shared Vertex per IFC point within a face set, so faces that reference the
        /// same point end up sharing a vertex.
        /// </summary>
        private Vertex ConvertVertex( IfcCartesianPoint cp, Dictionary<IfcCartesianPoint, Vertex> vertexMap)
        {
            if(vertexMap.ContainsKey(cp)) return vertexMap[cp];

            Vertex v = new Vertex(ConvertCartesianPoint3(cp));
            vertexMap.Add(cp, v);
            return v;
        }

        private void OrderLoops(ref List<Loop> loopList)
        {
        }

        /// <summary>
        /// Builds one face from its bounds, sharing vertices and edges with earlier faces of the
        /// same set through the two maps. Each polygon side becomes a coedge on an edge keyed by
        /// its two point entity numbers, lowest first: points #12 and #7 give "7-12". Adjacent
        /// faces that walk the same side in opposite directions therefore use one edge from both
        /// sides. Only poly loops are supported.
        /// </summary>
        private Face ConvertFace(IfcFace f, Dictionary<IfcCartesianPoint, Vertex> vertexMap, Dictionary<string, Edge> edgeMap)
        {
            bool calculateOuter = false;

            List<IfcFaceBound> orderedFaceBounds = CollectFaceBounds(f.Bounds, ref calculateOuter);

            List<Loop> loopList = new List<Loop>();

            foreach (IfcFaceBound fb in orderedFaceBounds)
            {
                Loop loop = null;
                IfcLoop loopBound = fb.Bound;
                List<Coedge> coedgeList = new List<Coedge>();

                if (loopBound is IfcPolyLoop)
                {
                    IfcPolyLoop polyLoop = loopBound as IfcPolyLoop;

                    //flip the face orientation at the beginning
                    if (!fb.Orientation)
                    {
                        // A reversed bound is normalised by reversing its point list and marking
                        // it forward. This writes back into the IFC entity, so a loop that is
                        // converted again is already forward the next time.
                        fb.Orientation = true;
                        polyLoop.Polygon = polyLoop.Polygon.Reverse<IfcCartesianPoint>().ToArray<IfcCartesianPoint>();
                    }

                    for (int i = 0; i < polyLoop.Polygon.Length; i++)
                    {
                        IfcCartesianPoint cp0 = polyLoop.Polygon[i];
                        // The modulo closes the loop: the last point pairs with the first.
                        IfcCartesianPoint cp1 = polyLoop.Polygon[(i + 1) % polyLoop.Polygon.Length];

                        IfcCartesianPoint cpmin = cp0.Number < cp1.Number ? cp0 : cp1;
                        IfcCartesianPoint cpmax = cp0.Number > cp1.Number ? cp0 : cp1;

                        Vertex v0 = ConvertVertex(cpmin, vertexMap);
                        Vertex v1 = ConvertVertex(cpmax, vertexMap);

                        string edgeID = string.Format("{0}-{1}", cpmin.Number, cpmax.Number);

                        Edge edge = null;

                        if (edgeMap.ContainsKey(edgeID)) edge = edgeMap[edgeID];
                        else
                        {
                            edge = new Edge(v0, v1);
                            edgeMap.Add(edgeID, edge);
                        }

                        Coedge coedge = null;

                        // With the bound now forward, the coedge runs along the edge (PlusX) when
                        // it goes from the lower-numbered point to the higher, and against it
                        // otherwise. If the edge already has a coedge in that direction, as when a
                        // third face meets the side or two faces walk it the same way, a fresh
                        // edge replaces the map entry and later faces pair with the new one.
                        if ((cp0 == cpmin) == fb.Orientation)
                        {
                            if (edge.ForwardCoedge == null) coedge = new Coedge(loop, edge, Coedge.Direction.PlusX);
                            else
                            {
                                edgeMap.Remove(edgeID);
                                edge = new Edge(v0, v1);
                                edgeMap.Add(edgeID, edge);
                                coedge = new Coedge(loop, edge, Coedge.Direction.PlusX);
                            }
                        }
                        else
                        {
                            if (edge.ReversedCoedge == null) coedge = new Coedge(loop, edge, Coedge.Direction.MinusX);
                            else
                            {
                                edgeMap.Remove(edgeID);
                                edge = new Edge(v0, v1);
                                edgeMap.Add(edgeID, edge);
                                coedge = new Coedge(loop, edge, Coedge.Direction.MinusX);
                            }
                        }

                        coedgeList.Add(coedge);
                    }
                }
                else
                {
                    throw new NotImplementedException();
                }

                // Coedges are created with a null loop, since the loop only exists once all of
                // them have been built.
                loop = new Loop(coedgeList.ToArray());

                loopList.Add(loop);
            }

            if (calculateOuter) OrderLoops(ref loopList);

            Plane plane = null;
            // The plane's normal comes from the first loop's start vertices, which is an outer
            // bound whenever the face has one. A face with no bounds gets a null plane.
            if (loopList.Count > 0)
            {
                List<Vector3> v = new List<Vector3>();
                foreach (Coedge ce in loopList[0].CoedgeList)
                {
                    v.Add(ce.StartVertex.Position);
                }

                Vector3 zeroPoint = loopList[0].CoedgeList[0].StartVertex.Position;

                Vector3 normal = Functions.CalculateNormal(v);

				plane = new Plane(v[0], normal);
			}

			Face face = new Face(plane, loopList.ToArray());

			return face;
        }

        /// <summary>
        /// flips the faces to make the shell consistent (DEVELOPMENT)
        /// </summary>
        /// <param name="faceArray"></param>
        private void FixShell(IfcFace[] faceArray)
        {
            // Counts how many bound sides use each undirected edge, keyed by the sorted pair of
            // point entity numbers. Edges used more than twice are non-manifold and are kept out
            // of the orientation propagation below.
            Dictionary<Tuple<int, int>, int> edgeMap = new Dictionary<Tuple<int, int>, int>();

            foreach (IfcFace f in faceArray)
            {
                foreach (IfcFaceBound fb in f.Bounds)
                {
                    IfcLoop l = fb.Bound;

                    if (l is IfcPolyLoop)
                    {
                        IfcPolyLoop pl = l as IfcPolyLoop;

                        for (int i = 0; i < pl.Polygon.Length; i++)
                        {
                            int p0 = (i + 1) % pl.Polygon.Length;
                            int id0 = pl.Polygon[i].Number;
                            int id1 = pl.Polygon[p0].Number;

                            Tuple<int, int> edgei = new Tuple<int, int>(Math.Min(id0, id1), Math.Max(id0, id1));
                            if (edgeMap.ContainsKey(edgei))
                            {
                                edgeMap[edgei] = edgeMap[edgei] + 1;
                            }
                            else
                            {
                                edgeMap[edgei] = 1;
                            }
                        }
                    }
                }
            }

            List<Tuple<int, int>> nonManifoldEdges = new List<Tuple<int, int>>();
            foreach (Tuple<int, int> edgei in edgeMap.Keys)
            {
                if (edgeMap[edgei] > 2)
                {
                    nonManifoldEdges.Add(edgei);
                }
            }

            // Grows one shell at a time. The first remaining face seeds coedgeList with its
            // directed sides, MakeShellConsistent is rerun until a pass adds no face, and then
            // OrientShell sets the finished shell's overall direction. The next remaining face
            // starts a new shell.
            List<IfcFace> unconnectedFaces = new List<IfcFace>(faceArray);
            List<Tuple<int, int>> coedgeList = new List<Tuple<int, int>>();

            do
            {
                int unconnectedCountOld = 0;
                List<IfcFace> currentShell = new List<IfcFace>();

                IfcFace firstFace = unconnectedFaces[0];
                currentShell.Add(firstFace);

                foreach (Tuple<int, int> ci in GetCoedges(firstFace))
                {
                    Tuple<int, int> coedgei = new Tuple<int, int>(Math.Min(ci.Item1, ci.Item2), Math.Max(ci.Item1, ci.Item2));

                    // Sides on non-manifold edges are left out of the seed so that propagation
                    // never crosses them.
                    if (!nonManifoldEdges.Contains(coedgei)) coedgeList.Add(ci);
                }
                unconnectedFaces.RemoveAt(0);

                do
                {
                    // The pass repeats while the previous pass took faces, since a face added late
                    // in one pass can open sides that faces earlier in the list can now match.
                    unconnectedCountOld = unconnectedFaces.Count;
                    currentShell.AddRange(MakeShellConsistent(coedgeList, unconnectedFaces, nonManifoldEdges));
                } while (unconnectedCountOld > unconnectedFaces.Count);

                OrientShell(currentShell);
            }
            while (unconnectedFaces.Count > 0);
        }

        /// <summary>
        /// makes the current face list in a shell consistent (DEVELOPMENT)
        /// </summary>
        /// <param name="faceList"></param>
        private void OrientShell(List<IfcFace> faceList)
        {
            //maximum x point
            int maxxpID = 0;
            // The point with the greatest x lies on the shell's outer boundary, so a face through
            // it should face toward +x when the shell is oriented outward.
            double maxx = double.MinValue;
            foreach (IfcFace f in faceList)
            {
                foreach (IfcFaceBound fb in f.Bounds)
                {
                    if (fb.Bound is IfcPolyLoop)
                    {
                        IfcPolyLoop pl = fb.Bound as IfcPolyLoop;

                        foreach (IfcCartesianPoint p in pl.Polygon)
                        {
                            double x = ConvertLengthMeasure(p.Coordinates[0]);
                            if (x > maxx)
                            {
                                maxxpID = p.Number;
                                maxx = x;
                            }
                        }
                    }
                }
            }

            //normal at the maximum point
            List<IfcCartesianPoint[]> polyLoops = new List<IfcCartesianPoint[]>();
            // Among faces through that point, keeps the signed x component of the normal with the
            // largest magnitude, taking each bound's current orientation into account. Normals
            // with x parts 0.3 and -0.8 leave maxdot = -0.8, which triggers the flip below.
            double maxdot = 0.0;
            foreach (IfcFace f in faceList)
            {
                foreach (IfcFaceBound fb in f.Bounds)
                {
                    if (fb.Bound is IfcPolyLoop)
                    {
                        IfcPolyLoop pl = fb.Bound as IfcPolyLoop;
                        IfcCartesianPoint[] polygon = (bool)fb.Orientation ? pl.Polygon : pl.Polygon.Reverse<IfcCartesianPoint>().ToArray<IfcCartesianPoint>();

                        bool found = false;
                        foreach (IfcCartesianPoint p in polygon)
                        {
                            if (p.Number == maxxpID)
                            {
                                found = true;
                                break;
                            }
                        }

                        if (found)
                        {
                            List<Vector3> v = new List<Vector3>();
                            foreach (IfcCartesianPoint p in polygon)
                            {
                                v.Add(ConvertCartesianPoint3(p));
                            }
                            Vector3 normal = Functions.CalculateNormal(v);

                            double dot = normal % Vector3.XAxis;
                            if (Math.Abs(dot) > Math.Abs(maxdot)) maxdot = dot;
                        }
                    }
                }
            }

            //reverse the faces if the normal direction is wrong
            if (maxdot < 0)
            {
                // Flipping every bound of every face reverses the whole shell while keeping its
                // faces consistent with each other.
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
        /// Lists the directed sides of a face as pairs of point entity numbers in the bound's
        /// effective direction. A forward polygon #1,#2,#3 gives (1,2),(2,3),(3,1), and a reversed
        /// one gives (3,2),(2,1),(1,3).
        /// </summary>
        private List<Tuple<int, int>> GetCoedges(IfcFace face)
        {
            List<Tuple<int, int>> coedgeList = new List<Tuple<int, int>>();
            foreach (IfcFaceBound fb in face.Bounds)
            {
                IfcLoop loop = fb.Bound;

                if (loop is IfcPolyLoop)
                {
                    IfcPolyLoop pl = loop as IfcPolyLoop;
                    IfcCartesianPoint[] polygon = (bool)fb.Orientation ? pl.Polygon : pl.Polygon.Reverse<IfcCartesianPoint>().ToArray<IfcCartesianPoint>();

                    for (int i = 0; i < polygon.Length; i++)
                    {
                        int ki = polygon[i].Number;
                        int kj = polygon[(i + 1) % polygon.Length].Number;
                        coedgeList.Add(new Tuple<int, int>(ki, kj));
                    }
                }
            }

            return coedgeList;
        }

        /// <summary>
        /// Adds to the shell every remaining face that shares a directed side with the open
        /// boundary in coedgeList, and sets its poly-loop bounds' orientation so the shared side is
        /// walked opposite to the neighbour. Faces are removed from unconnectedFaces only after the
        /// loop, since the list cannot change while it is being enumerated.
        /// </summary>
        private List<IfcFace> MakeShellConsistent(List<Tuple<int, int>> coedgeList, List<IfcFace> unconnectedFaces, List<Tuple<int, int>> nonManifoldEdges)
        {
            List<IfcFace> completedFaceList = new List<IfcFace>();

            foreach (IfcFace f in unconnectedFaces)
            {
                bool foundCoedge = false;

                foreach (IfcFaceBound fb in f.Bounds)
                {
                    if (fb.Bound is IfcPolyLoop)
                    {
                        IfcPolyLoop pl = fb.Bound as IfcPolyLoop;

                        for (int i = 0; i < pl.Polygon.Length; i++)
                        {
                            int p0 = (i + 1) % pl.Polygon.Length;
                            int v = pl.Polygon[i].Number;
                            int vn = pl.Polygon[p0].Number;

                            Tuple<int, int> c = new Tuple<int, int>(v, vn);
                            if (coedgeList.Contains(c))
                            {
                                // A side matching in the same direction means this face runs
                                // against its neighbour, so the bound is marked reversed. A match
                                // in the opposite direction means the face already agrees. When
                                // several sides match, the last match decides.
                                fb.Orientation = false;
                                foundCoedge = true;
                            }
                            else
                            {
                                c = new Tuple<int, int>(vn, v);
                                if (coedgeList.Contains(c))
                                {
                                    fb.Orientation = true;
                                    foundCoedge = true;
                                }
                            }
                        }
                    }
                }

                if (foundCoedge)
                {
                    completedFaceList.Add(f);

                    List<Tuple<int, int>> coedges = GetCoedges(f);

                    foreach (Tuple<int, int> kv in coedges)
                    {
                        // A side whose reverse is already open closes that pair and is removed.
                        // Otherwise the side becomes open for later faces, unless its edge is
                        // non-manifold.
                        Tuple<int, int> c = new Tuple<int, int>(kv.Item2, kv.Item1);
                        if (coedgeList.Contains(c)) coedgeList.Remove(c);
                        else
                        {
                            Tuple<int, int> k = new Tuple<int, int>(Math.Min(kv.Item1, kv.Item2), Math.Max(kv.Item1, kv.Item2));
                            if (!nonManifoldEdges.Contains(k)) coedgeList.Add(kv);
                        }
                    }
                }
            }

            foreach (IfcFace f in completedFaceList)
                unconnectedFaces.Remove(f);

            return completedFaceList;
        }

        /// <summary>
        /// Converts a face set into one shell. The vertex and edge maps live only for this set, so
        /// faces within it share topology but separate sets never do.
        /// </summary>
        private Shell ConvertConnectedFaceSet(IfcConnectedFaceSet connectedFaceSet)
        {
            List<Face> faceList = new List<Face>();
            Dictionary<IfcCartesianPoint, Vertex> vertexMap = new Dictionary<IfcCartesianPoint, Vertex>();
            Dictionary<string, Edge> edgeMap = new Dictionary<string, Edge>();

            foreach (IfcFace f in connectedFaceSet.CfsFaces)
            {
                Face face = ConvertFace(f, vertexMap, edgeMap);

                faceList.Add(face);
            }

            Shell shell = new Shell(faceList.ToArray());

            return shell;
        }

		private BrepSolid ConvertFacetedBrep(IfcFacetedBrep facetedBrep)
		{
			Shell shell = ConvertConnectedFaceSet (facetedBrep.Outer);

            if (shell != null)
            {
                Lump lump = new Lump(shell);
                BrepSolid solid = new BrepSolid(lump);

                return solid;
            }
            else return null;
		}

		/// <summary>
		/// Each connected face set becomes its own shell, and all shells go into one lump; with no
		/// shells the result is null.
		/// </summary>
		private BrepSolid ConvertFaceBasedSurfaceModel(IfcFaceBasedSurfaceModel fbsm)
		{
			List<Shell> shellList = new List<Shell>();

			foreach (IfcConnectedFaceSet cfs in fbsm.FbsmFaces)
			{
				Shell shell = ConvertConnectedFaceSet(cfs);
                if (shell != null) shellList.Add(shell);
			}

            if (shellList.Count > 0)
            {
                Lump lump = new Lump(shellList.ToArray());
                BrepSolid solid = new BrepSolid(lump);
                return solid;
            }
            else return null;
		}

        /// <summary>
        /// Turns a composite curve into coedges in segment order. Each polyline segment gives one
        /// edge per consecutive point pair, with new vertices. When SameSense is false, the points
        /// are visited from the end and each coedge runs against its edge (MinusX), so traversal
        /// follows the reversed sense. Each trimmed segment gives one edge. With connectEdges, the
        /// coedges are then stitched into a closed chain.
        /// </summary>
        private List<Coedge> ConvertCompositeCurve(IfcCompositeCurve cc, bool connectEdges)
        {
            List<Coedge> coedgeList = new List<Coedge>();

            //1. create all the coedges
            foreach (IfcCompositeCurveSegment ccSeg in cc.Segments)
            {
                if (ccSeg.ParentCurve is IfcPolyline)
                {
                    IfcPolyline polyline = ccSeg.ParentCurve as IfcPolyline;

                    IfcCartesianPoint[] points = polyline.Points;

                    if (ccSeg.SameSense)
                    {
                        for (int i = 0; i < points.Length - 1; i++)
                        {
                            Vertex v0 = new Vertex(ConvertCartesianPoint3(points[i]));
                            Vertex v1 = new Vertex(ConvertCartesianPoint3(points[i + 1]));

                            Edge edge = new Edge(v0, v1);
                            Coedge coedge = new Coedge(null, edge, Coedge.Direction.PlusX);
                            coedgeList.Add(coedge);
                        }
                    }
                    else
                    {
                        // The edge still runs from point i-1 to point i; the MinusX coedge makes
                        // the walk go from i back to i-1.
                        for (int i = points.Length - 1; i > 0; i--)
                        {
                            Vertex v0 = new Vertex(ConvertCartesianPoint3(points[i - 1]));
                            Vertex v1 = new Vertex(ConvertCartesianPoint3(points[i]));

                            Edge edge = new Edge(v0, v1);
                            Coedge coedge = new Coedge(null, edge, Coedge.Direction.MinusX);
                            coedgeList.Add(coedge);
                        }
                    }
                }
				else if (ccSeg.ParentCurve is IfcTrimmedCurve)
				{
					Edge edge = ConvertTrimmedCurve(ccSeg.ParentCurve as IfcTrimmedCurve);
                    Coedge coedge = (bool) ccSeg.SameSense ? new Coedge(null, edge, Coedge.Direction.PlusX) : new Coedge(null, edge, Coedge.Direction.MinusX);

					coedgeList.Add (coedge);
				}
                else throw new NotImplementedException();
            }

            //connect the appropriate vertices 
            if (connectEdges)
            {
                // Each coedge's end is compared with the next one's start, with the last wrapping
                // round to the first, so the curve must be closed. Ends closer than 0.5 in working
                // units (squared distance under 0.25) are merged by pointing the next edge's
                // start, or its end for a MinusX coedge, at this coedge's end vertex. A larger gap
                // throws.
                for (int i = 0; i < coedgeList.Count; i++)
                {
                    Coedge coedgei = coedgeList[ i ];
                    Coedge coedgei1 = coedgeList[ ( i + 1 ) % coedgeList.Count ];

                    if ((coedgei.EndVertex.Position - coedgei1.StartVertex.Position).LengthSquared () < 0.25)
                    {
                        if (coedgei1.Orientation == Coedge.Direction.PlusX)
                            coedgei1.Edge.StartVertex = coedgei.EndVertex;
                        else
                            coedgei1.Edge.EndVertex = coedgei.EndVertex;
                    }
                    else throw new Exception("sequential curves not connected in composite curve");
                }
            }

            return coedgeList;
        }

		/// <summary>
		/// Picks the trim value of the preferred kind, cartesian point or parameter, and otherwise
		/// falls back to the first value, which also covers other preferences. An empty array
		/// throws IndexOutOfRangeException.
		/// </summary>
		private IfcTrimmingSelect GetTrimmingValue(IfcTrimmingPreference pref, IfcTrimmingSelect[] values)
		{
            if (pref == IfcTrimmingPreference.CARTESIAN)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    if (values[i] is IfcCartesianPoint) return values [i];
                }
			}
			else if (pref == IfcTrimmingPreference.PARAMETER)
			{
				for (int i = 0; i < values.Length; i++)
				{
					if (values[i] is IfcParameterValue) return values [i];
				}
			}

			return values [ 0 ];
		}

		/// <summary>
		/// Builds a planar face for a profile in its own XY plane, recursing for derived and
		/// composite profiles. Every profile name met is appended to mProfileDefName with no
		/// separator, so a composite with profiles named "A" and "B" records "AB". Ellipses and
		/// unlisted profile kinds throw.
		/// </summary>
		private Face ConvertProfileDef(IfcProfileDef pd)
		{
            if (pd == null) throw new NullReferenceException("missing profile definition in swept area solid");
            if (pd.ProfileName.HasValue) mProfileDefName += pd.ProfileName.Value.Value;

			Face face = null;
			if (pd is IfcRectangleProfileDef)
			{
				IfcRectangleProfileDef rpd = pd as IfcRectangleProfileDef;
				// Rectangle and circle faces are built at the local origin and then moved into
				// place by the profile's Position.
				Construct.MakeRectangleFace(ConvertLengthMeasure(rpd.XDim.Value), ConvertLengthMeasure(rpd.YDim.Value), out face);
				CoordinateSystem posCoordSys = ConvertAxis2Placement(rpd.Position);
				Transform.LocalToGlobal(face, posCoordSys);
			}
			else if (pd is IfcCircleProfileDef)
			{
				IfcCircleProfileDef cpd = pd as IfcCircleProfileDef;
				Construct.MakeCircleFace(ConvertLengthMeasure(cpd.Radius.Value), out face);
				CoordinateSystem posCoordSys = ConvertAxis2Placement(cpd.Position);
				Transform.LocalToGlobal(face, posCoordSys);
			}
			else if (pd is IfcEllipseProfileDef)
			{
                throw new NotImplementedException(string.Format ("Not yet implemented {0} in ConvertProfileDef", pd.GetType().Name));
			}
			else if (pd is IfcArbitraryClosedProfileDef)
			{
				IfcArbitraryClosedProfileDef apd = pd as IfcArbitraryClosedProfileDef;
				// Outer and inner curves are converted with opposite winding, so for polylines the
				// outer loop runs counter-clockwise and the inner loops run clockwise.
				Loop outerLoop = ConvertCurveToLoop (apd.OuterCurve, true);
				if (apd is IfcArbitraryProfileDefWithVoids)
				{
					IfcArbitraryProfileDefWithVoids apdwv = apd as IfcArbitraryProfileDefWithVoids;
					List<Loop> loops = new List<Loop>();
					loops.Add(outerLoop);
					foreach(IfcCurve ic in apdwv.InnerCurves)
					{
						Loop innerLoop = ConvertCurveToLoop (ic, false);
						loops.Add (innerLoop);
					}
					face = new Face(new Plane(Vector3.Zero, Vector3.ZAxis), loops.ToArray());
				}
				else
				{
					face = new Face(new Plane(Vector3.Zero, Vector3.ZAxis), new Loop[]{outerLoop});
				}
			}
			else if (pd is IfcDerivedProfileDef)
			{
				IfcDerivedProfileDef derivedProfile = pd as IfcDerivedProfileDef;
				// A derived profile is its parent profile with the operator's rotation, scale and
				// translation applied to the face.
				face = ConvertProfileDef(derivedProfile.ParentProfile);
				Matrix4 transform = ConvertCartesianTransformationOperator(derivedProfile.Operator);
				face.Transform(transform);
			}
			else if (pd is IfcCompositeProfileDef)
			{
				// The loops of all sub-profiles are merged into one face on the XY plane, and each
				// sub-profile keeps its own loops.
				IfcCompositeProfileDef compositeProfile = pd as IfcCompositeProfileDef;
				List<Loop> loopList = new List<Loop>();
				foreach(IfcProfileDef profileDef in compositeProfile.Profiles)
				{
					Face currentFace = ConvertProfileDef(profileDef);
					loopList.AddRange (currentFace.LoopList);
				}

				face = new Face(new Plane(Vector3.Zero, Vector3.ZAxis), loopList.ToArray());
			}
			else 
			{
                throw new NotImplementedException(string.Format ("Not yet implemented {0} in ConvertProfileDef", pd.GetType().Name));
			}

			return face;
		}

		/// <summary>
		/// Converts a profile curve into a loop. Polyline points are read in 2D and reordered so
		/// outer loops run counter-clockwise and inner loops run clockwise. Composite curves keep
		/// their given order and are stitched closed. Other curve kinds throw.
		/// </summary>
		private Loop ConvertCurveToLoop(IfcCurve curve, bool isOuter)
		{
			Loop loop = null;

			if (curve is IfcPolyline)
			{
				IfcPolyline polyLine = curve as IfcPolyline;

				Vector2[] points = new Vector2[ polyLine.Points.Length ];
				for(int i = 0; i < polyLine.Points.Length; i++)
				{
					points[ i ] = ConvertCartesianPoint2 (polyLine.Points [ i ]);
				}

				if (isOuter && Functions.IsClockwise (points))
				{
					points = points.Reverse ().ToArray ();
				}
				else if (!isOuter && !Functions.IsClockwise(points))
				{
					points = points.Reverse ().ToArray ();
				}

				Construct.MakePolygonLoop (points, out loop);
			}
			else if (curve is IfcCompositeCurve)
			{
				List<Coedge> coedgeList = ConvertCompositeCurve (curve as IfcCompositeCurve, true);
				loop = new Loop (coedgeList.ToArray ());
			}
            else
            {
                throw new NotImplementedException();
            }

			return loop;
		}

		/// <summary>
		/// Sweeps the profile face along ExtrudedDirection for Depth, then moves the solid out of
		/// its local frame by Position. Depth 3 in metres, with factor 1000 and direction (0,0,1),
		/// gives a sweep vector of (0,0,3000).
		/// </summary>
		private BrepSolid ConvertExtrudedAreaSolid(IfcExtrudedAreaSolid eas)
		{
			BrepSolid solid = null;

			Face face = ConvertProfileDef(eas.SweptArea);
            if( face != null )
            {
                CoordinateSystem posCoordSys = ConvertAxis2Placement(eas.Position);

                Vector3 dir = ConvertDirection(eas.ExtrudedDirection);
                Vector3 sweepDir = ConvertLengthMeasure(eas.Depth.Value) * dir;
                Sweep.SweepFace(face, sweepDir, out solid);
                solid.TransformLocalToGlobal(posCoordSys);
            }

			return solid;
		}

		/// <summary>
		/// Builds a 4×4 transform from three parts. The rotation comes from Axis1, Axis2 and their
		/// product when both axes are given, and is the identity otherwise. The scale is uniform,
		/// from Scale, with a default of 1. The translation goes to LocalOrigin scaled by the
		/// length factor. Scale is a ratio and is not unit-converted.
		/// </summary>
		private Matrix4 ConvertCartesianTransformationOperator(IfcCartesianTransformationOperator cto)
		{
			Matrix3 m3 = Matrix3.Identity;

			if (cto.Axis1 != null && cto.Axis2 != null)
			{
				Vector3 axis1 = ConvertDirection(cto.Axis1);
				Vector3 axis2 = ConvertDirection(cto.Axis2);
				Vector3 axis3 = axis1 * axis2;

				m3 = Matrix3.AxesRotation(axis1, axis2, axis3);
			}

			double scale = 1.0;
			if (cto.Scale.HasValue) scale = cto.Scale.Value;
			Vector3 origin = ConvertCartesianPoint3(cto.LocalOrigin);

			Matrix4 m4 = Matrix4.ComposeMatrix(m3, new Vector3(scale, scale, scale), origin);

			return m4;
		}

		/// <summary>
		/// Converts the shared representation for this use, moves it into the mapping origin's
		/// local frame, then applies the target transform. The origin has to be removed before the
		/// target placement is applied. With no mapped representation the result is null.
		/// </summary>
		private BrepSolid ConvertMappedItem (IfcMappedItem mappedItem)
		{
			BrepSolid solid = null;
			if (mappedItem.MappingSource.MappedRepresentation != null)
			{
				CoordinateSystem mapOriginAxis = ConvertAxis2Placement(mappedItem.MappingSource.MappingOrigin);
				Matrix4 mapTransform = ConvertCartesianTransformationOperator(mappedItem.MappingTarget);
				solid = ConvertRepresentation(mappedItem.MappingSource.MappedRepresentation);
				solid.TransformGlobalToLocal(mapOriginAxis);
				solid.Transform(mapTransform);
			}

			return solid;
		}

		/// <summary>
		/// Revolves the profile about the axis given by Axis's location and direction, through
		/// Angle scaled by mPlaneAngleFactor (pi/2 radians times about 57.3 gives 90 degrees), then
		/// moves the solid by Position. Axis must be an IfcAxis1Placement.
		/// </summary>
		private BrepSolid ConvertRevolvedAreaSolid(IfcRevolvedAreaSolid ras)
		{
			BrepSolid solid = null;

			Face profileFace = ConvertProfileDef(ras.SweptArea);
			Vector3 axisPoint = ConvertCartesianPoint3 ((ras.Axis as IfcAxis1Placement).Location);
			Vector3 axisDirection = ConvertDirection ((ras.Axis as IfcAxis1Placement).Axis);
			Sweep.RevolveFace(profileFace, axisPoint, axisDirection, mPlaneAngleFactor * ras.Angle.Value, out solid);

			CoordinateSystem posCoordSys = ConvertAxis2Placement(ras.Position);
			solid.TransformLocalToGlobal (posCoordSys);

			return solid;
		}

		/// <summary>
		/// Converts a boolean operand into a solid. Half-space operands produce null, and unknown
		/// operand kinds throw.
		/// </summary>
		private BrepSolid ConvertBooleanOperand(IfcBooleanOperand bo)
		{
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
			else if (bo is IfcPolygonalBoundedHalfSpace)
			{
				return null;
			}
            else if (bo is IfcHalfSpaceSolid)
            {
                return null;
            }
			else
			{
                string message = string.Format ("Not yet implemented {0} in ConvertBooleanOperand", bo.GetType ().Name);
				throw new NotImplementedException (message);
			}
		}

		private BrepSolid ConvertBooleanResult(IfcBooleanResult br)
		{
			BrepSolid solid0 = ConvertBooleanOperand (br.FirstOperand);
			BrepSolid solid1 = ConvertBooleanOperand (br.SecondOperand);

			return solid0;
		}

		/// <summary>
		/// Converts a curve to an open list of coedges. Unlike ConvertCompositeCurve with
		/// connectEdges, neighbouring coedges keep separate vertices and are never checked for
		/// closure. A trimmed curve gives one forward coedge, and a polyline gives one per point
		/// pair.
		/// </summary>
		private List<Coedge> ConvertCurveToCoedgeList(IfcCurve c)
		{
            List<Coedge> sectionBoundary1Segments = null;
			if (c is IfcCompositeCurve)
			{
				sectionBoundary1Segments = ConvertCompositeCurve (c as IfcCompositeCurve, false);
			}
			else if (c is IfcTrimmedCurve)
			{
				sectionBoundary1Segments = new List<Coedge> ();
				Edge edge = ConvertTrimmedCurve (c as IfcTrimmedCurve);
				sectionBoundary1Segments.Add (new Coedge (null, edge, Coedge.Direction.PlusX));
			}
			else if (c is IfcPolyline)
			{
				sectionBoundary1Segments = new List<Coedge>();
				IfcPolyline polyline = c as IfcPolyline;
                for (int i = 0; i < polyline.Points.Length - 1; i++)
				{
                    Vertex v0 = new Vertex(ConvertCartesianPoint3(polyline.Points[i]));
                    Vertex v1 = new Vertex(ConvertCartesianPoint3(polyline.Points[i + 1]));

					Edge edge = new Edge(v0, v1);
                    Coedge coedge = new Coedge(null, edge, Coedge.Direction.PlusX);
					sectionBoundary1Segments.Add(coedge);
				}
			}
            else
            {
                string message = string.Format ("Not yet implemented {0} in ConvertCurveToCoedgeList", c.GetType().Name);
                throw new NotImplementedException(message);
            }

			return sectionBoundary1Segments;
		}

        /// <summary>
        /// Returns the polyline's points in 2D working units, dropping any z.
        /// </summary>
        private Vector2[] ConvertPolyline(IfcPolyline p)
        {
            Vector2[] ret = new Vector2[p.Points.Length];
            for (int i = 0; i < p.Points.Length; i++)
            {
                ret [ i ] = ConvertCartesianPoint2(p.Points[i]);
            }

            return ret;
        }

		/// <summary>
		/// Converts one representation item and appends its type name with a trailing dot to
		/// mRepresentationType, so a representation with two extrusions records
		/// "IfcExtrudedAreaSolid.IfcExtrudedAreaSolid.". Unlisted item kinds throw, which fails the
		/// whole element.
		/// </summary>
		private BrepSolid ConvertRepresentationItem(IfcRepresentationItem ri)
		{
			BrepSolid solid = null;

			if (ri is IfcFacetedBrep)
			{
				solid = ConvertFacetedBrep(ri as IfcFacetedBrep);
                mRepresentationType += "IfcFacetedBrep.";
			}
			else if (ri is IfcFaceBasedSurfaceModel)
			{
				solid = ConvertFaceBasedSurfaceModel(ri as IfcFaceBasedSurfaceModel);
                mRepresentationType += "IfcFaceBasedSurfaceModel.";
			}
			else if (ri is IfcShellBasedSurfaceModel)
			{
				solid = ConvertShellBasedSurfaceModel(ri as IfcShellBasedSurfaceModel);
                mRepresentationType += "IfcShellBasedSurfaceModel.";
			}
            else if (ri is IfcExtrudedAreaSolid)
            {
                solid = ConvertExtrudedAreaSolid(ri as IfcExtrudedAreaSolid);
                mRepresentationType += "IfcExtrudedAreaSolid.";
            }
			else if (ri is IfcMappedItem)
			{
				solid = ConvertMappedItem (ri as IfcMappedItem);
                mRepresentationType += "IfcMappedItem.";
			}
			else if (ri is IfcRevolvedAreaSolid)
			{
				solid = ConvertRevolvedAreaSolid (ri as IfcRevolvedAreaSolid);
                mRepresentationType += "IfcRevolvedAreaSolid.";
			}
			else if (ri is IfcBooleanResult)
			{
				solid = ConvertBooleanResult (ri as IfcBooleanResult);
                mRepresentationType += "IfcBooleanResult.";
			}
			else
			{
                string message = string.Format ("Not yet implemented {0} in ConvertRepresentationItem", ri.GetType().Name);
                throw new NotImplementedException(message);
			}

			return solid;
		}

		/// <summary>
		/// Converts every item and merges the results into the first non-null solid by moving the
		/// other solids' lumps into it. Items that give null are dropped, and the result is null
		/// when none converts.
		/// </summary>
		private BrepSolid ConvertRepresentation(IfcRepresentation r)
		{
			List<BrepSolid> solidList = new List<BrepSolid>();

			foreach (IfcRepresentationItem ri in r.Items)
			{
				BrepSolid solid = ConvertRepresentationItem(ri);
                if (solid != null)
                {
					solidList.Add(solid);
                }
			}

			BrepSolid finalSolid = null;
            if (solidList.Count == 1) finalSolid = solidList[0];
            else if (solidList.Count > 1)
            {
                finalSolid = solidList[0];
                for (int i = 1; i < solidList.Count; i++) finalSolid.MoveLumps(solidList[i]);
            }

			return finalSolid;
		}

		/// <summary>
		/// Picks one representation to convert by scoring its items: extrusions score highest (12),
		/// followed by breps, surface models, revolutions, clipping results, mapped items,
		/// geometric sets and polylines. A representation's score is that of its last recognised
		/// item, not its best one. Only a strictly higher score replaces the choice, so ties keep
		/// the earlier representation. A representation with no recognised items still scores 0 and
		/// wins over none.
		/// </summary>
		private IfcRepresentation ChooseRepresentation(IfcProductRepresentation pr)
		{
			IfcRepresentation representation = null;
			int sortValue = -1;

			for (int i = 0; i < pr.Representations.Length; i++)
			{
				int score = 0;
				for (int j = 0; j < pr.Representations[i].Items.Length; j++)
				{
					IfcRepresentationItem ri = pr.Representations [ i ].Items [ j ];
					if (ri is IfcExtrudedAreaSolid) score = 12;
					else if (ri is IfcFacetedBrep) score = 10;
					else if (ri is IfcShellBasedSurfaceModel) score = 9;
					else if (ri is IfcFaceBasedSurfaceModel) score = 9;
					else if (ri is IfcRevolvedAreaSolid) score = 7;
					else if (ri is IfcBooleanClippingResult) score = 6;
					else if (ri is IfcMappedItem) score = 5;
					else if (ri is IfcGeometricSet) score = 3;
					else if (ri is IfcPolyline) score = 2;
				}

				if (score > sortValue)
				{
					sortValue = score;
					representation = pr.Representations [ i ];
				}
			}

			return representation;
		}

		/// <summary>
		/// Converts one element into a model entity: its placement becomes the body-to-model
		/// transform and the chosen representation becomes the body solid. A missing representation
		/// or a null solid throws, and ConvertIfcList catches this and logs the element. The entity
		/// receives the fixed attributes registered at the start of ConvertIfcList, an instance id
		/// from its GlobalId, and a colour chosen by element type.
		/// </summary>
		private Entity ConvertElement(IfcElement element)
		{
			Entity modelElement = null;

			if (element.Representation == null)
			{
				throw new Exception("element has no product representation");
			}

			CoordinateSystem objectPlacement = ConvertObjectPlacement(element.ObjectPlacement);

			BrepSolid solid = null;
			IfcRepresentation representation = ChooseRepresentation(element.Representation);
			if (representation != null) solid = ConvertRepresentation(representation);
			
			if (solid == null)
			{
				throw new Exception("failed to convert the product representation");
			}

			Body body = new Body(mModel, solid, true, 0);

			// The placement's axes and origin compose a transform with unit scale, so the solid
			// stays in its own coordinates and is placed only through this matrix.
			Matrix4 bodyToModelTransform = 
				Matrix4.ComposeMatrix(objectPlacement.Axes, Vector3.One, objectPlacement.Origin);
            modelElement = new Entity(mModel, body, bodyToModelTransform);

            // EntityNumber is the element's entity number in the parsed file.
            modelElement.SetAttribute<int>("EntityNumber", element.Number);
            // Stores the strings gathered during this element's geometry conversion, which
            // ConvertIfcList cleared beforehand.
            modelElement.SetAttribute<string>("RepresentationType", mRepresentationType);
            modelElement.SetAttribute<string>("ElementType", element.GetType().Name);
            modelElement.SetAttribute<string>("GlobalId", element.GlobalId.Value);
            // The instance id is the GlobalId passed through ToGuid, the same conversion used for
            // the project identifier.
            modelElement.SetInstanceID(ToGuid(element.GlobalId.Value).ToString());
            modelElement.SetAttribute<string>("ProfileDefName", mProfileDefName);

			// The optional label attributes are set only when present, so elements without them
			// carry no such attribute.
			if (element.ObjectType.HasValue) modelElement.SetAttribute<string>("ObjectType", element.ObjectType.Value.Value);
			if (element.Name.HasValue) modelElement.SetAttribute<string>("Name", element.Name.Value.Value);
			if (element.Description.HasValue) modelElement.SetAttribute<string>("Description", element.Description.Value.Value);
			if (element.Tag.HasValue) modelElement.SetAttribute<string>("Tag", element.Tag.Value.Value);

			modelElement.SetInitialColor(ColorByType(element.GetType().Name));
			modelElement.SetDisplayDefaults();

			return modelElement;
		}
        #endregion //Conversion Utilities
        #endregion //Geometry
	}
}
