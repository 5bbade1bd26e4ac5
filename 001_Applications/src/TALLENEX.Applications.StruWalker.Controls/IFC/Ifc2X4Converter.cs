/*
 * Converts a parsed IFC entity list into the viewer model. Building elements become Entities with
 * solid bodies, colours and attributes, and element assemblies become Assemblies. Relationship
 * entities then add properties, materials, voids and fills as attributes. ConvertIfcList drives
 * the run: it sorts entities by kind, reads project units into the length, area, volume, angle and
 * mass factors, builds a colour map from styled items, then converts each element through
 * ChooseRepresentation, ConvertRepresentation and the per-item geometry converters. Geometry
 * conversion shares per-element state in fields (representation-type trail, profile name, current
 * colour), which are reset before each element, and maps from IFC elements to model objects let
 * the later relationship passes find their targets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using TALLENEX.Shared.Utility;
using StruMIS.BIMReview.Interop.IFC;
using StruMIS.BIMReview.Interop.IFC.IFC2X4;




namespace TALLENEX.Applications.StruWalker.Controls.IFC
{
	public partial class Ifc2X4Converter : IfcConverter
	{
		/// <summary>
		/// Links each converted IFC element to the Entity made from it. It is filled only for
		/// elements that produced geometry, and the aggregation, void, fill and property passes
		/// read it to find where attributes and children go.
		/// </summary>
		private Dictionary<IfcElement, Entity> mElementMap = new Dictionary<IfcElement, Entity>();
		/// <summary>
		/// Links IFC elements to Assemblies. It holds both IfcElementAssembly entries and
		/// aggregating elements that had no representation of their own. AssignAttributeCollection
		/// and the aggregation pass look here when an element is not in mElementMap.
		/// </summary>
		private Dictionary<IfcElement, Assembly> mAssemblyMap = new Dictionary<IfcElement, Assembly>();
		/// <summary>
		/// Surface colour per representation item, built from IfcStyledItem entries before any
		/// geometry is converted; only the first non-black shading colour found for an item is
		/// kept.
		/// </summary>
		private Dictionary<IfcRepresentationItem, Color> mRepItemColorMap = new Dictionary<IfcRepresentationItem, Color>();
		/// <summary>
		/// Colour of the element being converted. It is reset to null before each element and
		/// overwritten by every coloured representation item or boolean operand met on the way, so
		/// the last coloured one wins. Null falls back to a colour chosen by element type.
		/// </summary>
		private Color? mCurrentColor = null;

		#region Ctor

		/// <summary>
		/// The flags are passed to the base converter, and ConvertElement reads them to drop
		/// mechanical fasteners (bolts) or other fasteners (welds).
		/// </summary>
		public Ifc2X4Converter(StruWalkerModel model, bool excludeBolts, bool excludeWelds)
			: base(model, excludeBolts, excludeWelds)
		{
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Runs the whole import in a fixed order. Units and colours must be known before geometry
		/// is converted, and elements and assemblies must be in their maps before aggregation,
		/// void, fill and property relationships are resolved. A failure on one element or
		/// relationship is written to mMessages and the run continues. elementCount returns the
		/// number of non-assembly elements seen, whether or not they converted.
		/// </summary>
		public override void ConvertIfcList(List<StepEntity> entityList, ref Int32 elementCount)
		{
			// These definitions are registered before any Entity or Assembly sets them by name in
			// ConvertElement or in the assembly pass below.
			mModel.AddAttributeDefinition("EntityNumber", typeof(System.Int32));
			mModel.AddAttributeDefinition("RepresentationType", typeof(System.String));
			mModel.AddAttributeDefinition("GlobalId", typeof(System.String));
			mModel.AddAttributeDefinition("Name", typeof(System.String));
			mModel.AddAttributeDefinition("Description", typeof(System.String));
			mModel.AddAttributeDefinition("ProfileDefName", typeof(System.String));
			mModel.AddAttributeDefinition("ElementType", typeof(System.String));
			mModel.AddAttributeDefinition("ObjectType", typeof(System.String));
			mModel.AddAttributeDefinition("Tag", typeof(System.String));


			List<StepEntity> otherEntityList = new List<StepEntity>();
			List<IfcProject> ifcProjectList = new List<IfcProject>();
			List<IfcElementAssembly> ifcElementAssemblyList = new List<IfcElementAssembly>();
			List<IfcRelAggregates> ifcRelAggregatesList = new List<IfcRelAggregates>();
			List<IfcElement> ifcElementList = new List<IfcElement>();
			List<IfcSpatialStructureElement> ifcSpatialStructureElementList = new List<IfcSpatialStructureElement>();
			List<IfcRelationship> ifcRelationshipList = new List<IfcRelationship>();
			List<IfcRelVoidsElement> ifcRelVoidsElementList = new List<IfcRelVoidsElement>();
			List<IfcRelFillsElement> ifcRelFillsElementList = new List<IfcRelFillsElement>();
			List<IfcStyledItem> ifcStyledItemList = new List<IfcStyledItem>();

			#region Collect the various types in our entity list

			// Each entity lands in at most one list, and the first matching test wins.
			// IfcElementAssembly is tested inside the IfcElement branch so assemblies stay out of
			// the geometry list. Anything unmatched goes to otherEntityList.
			foreach (StepEntity entity in entityList)
			{
				if (entity is IfcElement)
				{
					if (entity is IfcElementAssembly)
					{
						ifcElementAssemblyList.Add(entity as IfcElementAssembly);
						continue;
					}
					else
					{
						ifcElementList.Add(entity as IfcElement);
						continue;
					}
				}

				if (entity is IfcRelAggregates)
				{
					ifcRelAggregatesList.Add(entity as IfcRelAggregates);
					continue;
				}

				if (entity is IfcSpatialStructureElement)
				{
					ifcSpatialStructureElementList.Add(entity as IfcSpatialStructureElement);
					continue;
				}

				// Only these three relationship kinds reach the property pass; other relationship
				// types fall through to otherEntityList.
				if (entity is IfcRelDefinesByProperties || entity is IfcRelAssociatesMaterial || entity is IfcRelDefinesByType)
				{
					ifcRelationshipList.Add(entity as IfcRelationship);
					continue;
				}

				if (entity is IfcProject)
				{
					ifcProjectList.Add(entity as IfcProject);
					continue;
				}

				if (entity is IfcRelVoidsElement)
				{
					ifcRelVoidsElementList.Add(entity as IfcRelVoidsElement);
					continue;
				}

				if (entity is IfcRelFillsElement)
				{
					ifcRelFillsElementList.Add(entity as IfcRelFillsElement);
					continue;
				}

				if (entity is IfcPropertySet)
				{
					continue; // Don't need these we will find it in the related object
				}

				if (entity is IfcStyledItem)
				{
					ifcStyledItemList.Add(entity as IfcStyledItem);
					continue;
				}

				otherEntityList.Add(entity);
			}

			#endregion

			// Only the first IfcProject is read. Its GlobalId becomes the model identifier, and
			// its units set the factors used by every later length, area, volume, angle and mass
			// conversion, which is why this runs before any element. Without a project the factors
			// keep the values the base converter gives them.
			Debug.Assert(ifcProjectList.Count == 1);
			if (ifcProjectList.Count >= 1)
			{
				mModel.Identifier = ToGuid(ifcProjectList[0].GlobalId.Value).ToString();

				SetProjectProperties(ifcProjectList[0]);
			}

			#region First find the colors for the styled items so we can look it up when needed

			// This map is built before any element is converted because ConvertRepresentationItem
			// and ConvertBooleanOperand look colours up in mRepItemColorMap while building
			// geometry. Styled items whose Item or Styles is null are skipped.
			foreach (IfcStyledItem si in ifcStyledItemList)
			{
				if (si.Item == null || si.Styles == null) continue;

				foreach (IfcStyleAssignmentSelect sas in si.Styles)
				{
					// A style select that is not an IfcPresentationStyleAssignment is wrapped in a
					// temporary one-entry assignment, so both forms go through the same loop. If
					// it is not a presentation style select either, the entry is null and the type
					// test below skips it.
					IfcPresentationStyleAssignment psa = sas as IfcPresentationStyleAssignment ?? new IfcPresentationStyleAssignment { Styles = new[] { sas as IfcPresentationStyleSelect } };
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
									IfcColourRgb colorRgb = ssh.SurfaceColour;
									// IFC colour components run from 0 to 1. Scaling by 255 and
									// rounding with Convert.ToInt32, which rounds halves to even,
									// gives byte values: for example, 0.5 becomes 127.5 and then
									// 128.
									Int32 red = Convert.ToInt32(colorRgb.Red.Value.Value * 255D);
									Int32 green = Convert.ToInt32(colorRgb.Green.Value.Value * 255D);
									Int32 blue = Convert.ToInt32(colorRgb.Blue.Value.Value * 255D);
									// Pure black is treated as no colour, and an item that already
									// has a colour keeps it, so the first non-black shading wins.
									if ((red > 0 || green > 0 || blue > 0) && !mRepItemColorMap.ContainsKey(si.Item))
									{
										mRepItemColorMap.Add(si.Item, Color.FromArgb(red, green, blue));
									}
								}
							}
						}
					}
				}
			}

			#endregion

			// Progress is reported as a whole percentage, and only when its integer part changes.
			// With 3 elements each step adds about 33.3, so roughly 33, 66 and 100 are reported.
			// With no elements the division gives infinity, but the loop body never runs.
			Int32 lastProgress = 0;
			float progressPerElement = 100F / (float)ifcElementList.Count;
			float thisProgress = 0;
			foreach (IfcElement element in ifcElementList)
			{
				try
				{
					// These fields are filled by the geometry converters; clearing them here stops
					// one element's representation trail, profile name or colour leaking into the
					// next.
					mRepresentationType = String.Empty;
					mProfileDefName = String.Empty;
					mCurrentColor = null;
					bool elementIsAssembly = false;
					// An element counts as an assembly when it is the RelatingObject of any
					// IfcRelAggregates, matched by GlobalId value. This is a linear scan of all
					// aggregations for each element.
					foreach (IfcRelAggregates agg in ifcRelAggregatesList)
					{
						if (agg.RelatingObject.GlobalId.Value == element.GlobalId.Value)
						{
							elementIsAssembly = true;
							break;
						}
					}

					// Returns null for excluded fasteners and for assemblies without
					// representation, which are registered in mAssemblyMap instead. Any exception
					// skips this element and is reported below.
					Entity modelEntity = ConvertElement(element, elementIsAssembly);

					if (modelEntity != null)
					{
						// Dictionary.Add throws if the same IFC element object appears twice in
						// the list; that case ends in the catch and is reported like any other
						// failure.
						mElementMap.Add(element, modelEntity);
						mModel.AddEntity(modelEntity);

						// Direct element properties are assigned before relationship property
						// sets, so when both define the same name and value type, the value from
						// the element itself is kept.
						AttributeCollection ac = ConvertElementProperties(element);
						AssignAttributeCollection(ac, element);
					}
				}
				catch (Exception ex)
				{
					// The message names the IFC type and GlobalId so a failed element can be found
					// in the source file.
					String msg = String.Format("Cannot convert {0} GlobalId=\"{1}\" with: {2}", element.GetType().Name, element.GlobalId.Value, ex.Message);
					mMessages.Add(msg);
				}


				thisProgress += progressPerElement;
				if ((int)thisProgress != lastProgress)
				{
					lastProgress = (int)thisProgress;
					// fire the progress event
					ReportProgress(lastProgress);
				}
			}

			// Every IfcElementAssembly becomes an Assembly, even one with geometry, since these
			// never pass through ConvertElement. Only GlobalId, InstanceID, Name and Description
			// are copied here; further attributes arrive later through property sets.
			foreach (IfcElementAssembly element in ifcElementAssemblyList)
			{
				Assembly asm = new Assembly(mModel);
				mModel.AddAssembly(asm);
				mAssemblyMap.Add((IfcElement)element, asm);
				asm.SetAttribute("GlobalId", element.GlobalId.Value);
				asm.InstanceID = ToGuid(element.GlobalId.Value).ToString();
				if (element.Name.HasValue) asm.SetAttribute("Name", element.Name.Value.Value);
				if (element.Description.HasValue) asm.SetAttribute("Description", element.Description.Value.Value);
			}

			// Attaches converted child entities to their assembly. Aggregations whose relating
			// object is not an IfcElement, or not a known assembly, are ignored. Children that
			// produced no Entity, such as nested assemblies or failed elements, are skipped
			// silently, while non-element children add a message.
			foreach (IfcRelAggregates element in ifcRelAggregatesList)
			{
				if (element.RelatingObject is IfcElement)
				{
					IfcElement ifcAssembly = element.RelatingObject as IfcElement;
					if (mAssemblyMap.ContainsKey(ifcAssembly))
					{
						Assembly assemblyModelEntity = mAssemblyMap[ifcAssembly];
						foreach (IfcObjectDefinition ifcObDef in element.RelatedObjects)
						{
							if (ifcObDef is IfcElement)
							{
								if (mElementMap.ContainsKey(ifcObDef as IfcElement))
								{
									Entity modelEntity = mElementMap[ifcObDef as IfcElement];
									assemblyModelEntity.AddEntity(modelEntity);
								}
							}
							else
							{
								mMessages.Add("IfcRelAggregates expected to contain elements");
							}
						}
					}
				}
			}

			#region Handle voids in elements

			// Collects the GlobalIds of each host element's openings as a comma-separated string.
			// For example, a wall voided by openings A and B gets "A,B", in the order the
			// IfcRelVoidsElement entities appeared.
			Dictionary<IfcElement, String> relVoidsElementMap = new Dictionary<IfcElement, string>();
			foreach (IfcRelVoidsElement relVoidsElement in ifcRelVoidsElementList)
			{
				string voidsList = null;
				if (relVoidsElementMap.TryGetValue(relVoidsElement.RelatingElement, out voidsList))
				{
					voidsList += ",";
					voidsList += relVoidsElement.RelatedOpening.GlobalId.Value;
					relVoidsElementMap[relVoidsElement.RelatingElement] = voidsList;
				}
				else
				{
					relVoidsElementMap.Add(relVoidsElement.RelatingElement, relVoidsElement.RelatedOpening.GlobalId.Value);
				}
			}
			if (relVoidsElementMap.Count > 0)
			{
				// The VoidElements definition is created only when some void exists, and the
				// string is stored only on hosts that became Entities.
				AttributeDefinition voidsAttr = mModel.AddAttributeDefinition("VoidElements", typeof(System.String));
				foreach (IfcElement element in relVoidsElementMap.Keys)
				{
					Entity modelEntity = null;
					if (mElementMap.TryGetValue(element, out modelEntity))
					{
						modelEntity.Attributes.Add(voidsAttr, relVoidsElementMap[element]);
					}
				}
			}

			#endregion

			#region Handle fills on openings

			// Same scheme as voids, but keyed by the opening: each opening gets a comma-separated
			// list of the GlobalIds of the elements filling it. The attribute is stored only when
			// the opening element itself was converted to an Entity.
			Dictionary<IfcOpeningElement, String> relFillsElementMap = new Dictionary<IfcOpeningElement, string>();
			foreach (IfcRelFillsElement relFillsElement in ifcRelFillsElementList)
			{
				string fillsList = null;
				if (relFillsElementMap.TryGetValue(relFillsElement.RelatingOpeningElement, out fillsList))
				{
					fillsList += ",";
					fillsList += relFillsElement.RelatedBuildingElement.GlobalId.Value;
					relFillsElementMap[relFillsElement.RelatingOpeningElement] = fillsList;
				}
				else
				{
					relFillsElementMap.Add(relFillsElement.RelatingOpeningElement, relFillsElement.RelatedBuildingElement.GlobalId.Value);
				}
			}
			if (relFillsElementMap.Count > 0)
			{
				AttributeDefinition voidsAttr = mModel.AddAttributeDefinition("FillElements", typeof(System.String));
				foreach (IfcOpeningElement element in relFillsElementMap.Keys)
				{
					Entity modelEntity = null;
					if (mElementMap.TryGetValue(element, out modelEntity))
					{
						modelEntity.Attributes.Add(voidsAttr, relFillsElementMap[element]);
					}
				}
			}

			#endregion

			// Runs after all elements and assemblies are mapped so AssignAttributeCollection can
			// find its targets. A relationship with null RelatedObjects is reported and skipped.
			// An IfcRelDefinesByType only gets that check and adds no attributes.
			foreach (IfcRelationship element in ifcRelationshipList)
			{
				try
				{
					AttributeCollection ac = null;
					if (element is IfcRelDefinesByProperties)
					{
						IfcRelDefinesByProperties relDefProps = element as IfcRelDefinesByProperties;
						if (relDefProps.RelatedObjects == null) throw new Exception(String.Format("IfcRelDefinesByProperties #{0} with no related objects", relDefProps.Number));
						ac = ConvertRelDefinesByProperties(relDefProps);
						// The RelatedObjects array goes straight into the params parameter, so
						// every related object receives the same collection.
						AssignAttributeCollection(ac, relDefProps.RelatedObjects);
					}
					else if (element is IfcRelAssociatesMaterial)
					{
						IfcRelAssociatesMaterial relAssocMat = element as IfcRelAssociatesMaterial;
						if (relAssocMat.RelatedObjects == null) throw new Exception(String.Format("IfcRelAssociatesMaterial #{0} with no related objects", relAssocMat.Number));
						ac = ConvertRelAssociatesMaterial(relAssocMat);
						AssignAttributeCollection(ac, relAssocMat.RelatedObjects);
					}
					else if (element is IfcRelDefinesByType)
					{
						IfcRelDefinesByType relDefByType = element as IfcRelDefinesByType;
						if (relDefByType.RelatedObjects == null) throw new Exception(String.Format("IfcRelDefinesByType #{0} with no related objects", relDefByType.Number));
					}
				}
				catch (Exception ex)
				{
					String msg = String.Format("Cannot convert {0}, entity number {1}, with: {2}", element.GetType().Name, element.Number, ex.Message);
					mMessages.Add(msg);
				}
			}

			// Counts every non-assembly element, including ones that were excluded or failed.
			elementCount = ifcElementList.Count;

		} // end of method
		#endregion // Overrides

		#region Event Handling

		/******************************************************/
		private void ReportProgress(Int32 progressValue)
		/******************************************************/
		{
			// Raised only when a handler is attached; the percentage goes out as
			// ProgressPercentage with null user state.
			if (ProgressEvent != null)
			{
				ProgressEvent(this, new ProgressChangedEventArgs(progressValue, null));
			}
		}

		/******************************************************/
		public override event System.ComponentModel.ProgressChangedEventHandler ProgressEvent;
		#endregion

		#region Attribute Conversion

		/******************************************************/
		private AttributeCollection ConvertElementProperties(IfcElement element)
		/******************************************************/
		{
			// Reflects over the element's runtime type and keeps only properties declared on that
			// exact type, so inherited attributes such as GlobalId or Name, which ConvertElement
			// already sets, are not repeated. Null values are skipped, enums become their names,
			// and IFC values go through ConvertValue. Any other value is stored as the object
			// itself.
			AttributeCollection atts = new AttributeCollection();

			Type type = element.GetType();
			PropertyInfo[] props = type.GetProperties();
			foreach (PropertyInfo prop in props)
			{
				if (prop.DeclaringType != type) continue;
				Object value = prop.GetValue(element, null);
				if (value != null)
				{
					if (value.GetType().IsEnum)
					{
						value = value.ToString();
					}
					else if (value is IfcValue)
					{
						value = ConvertValue(value as IfcValue);
					}

					AddAttributeToCollection(prop.Name, value, atts);
				}
			}

			return atts;
		}

		/******************************************************/
		private void SetProjectProperties(IfcProject project)
		/******************************************************/
		{
			// Each unit in the project's unit assignment can set one factor. Only SI and
			// conversion-based units are evaluated, and of those only the length, area, volume,
			// plane angle and mass factors are kept. Derived and monetary units are recognised but
			// change nothing. An exception from GetUnitConversion is not caught here or in
			// ConvertIfcList.
			foreach (IfcUnit unit in project.UnitsInContext.Units)
			{
				IfcUnitEnum unitEnum = IfcUnitEnum.USERDEFINED;
				Double unitFactor = 1D;
				if (unit is IfcSIUnit || unit is IfcConversionBasedUnit)
				{
					// handled by IfcNamedUnit
					GetUnitConversion(unit, ref unitEnum, ref unitFactor);
					switch (unitEnum)
					{
						case IfcUnitEnum.LENGTHUNIT:
							mLengthFactor = unitFactor;
							break;
						case IfcUnitEnum.AREAUNIT:
							mAreaFactor = unitFactor;
							break;
						case IfcUnitEnum.VOLUMEUNIT:
							mVolumeFactor = unitFactor;
							break;
						case IfcUnitEnum.PLANEANGLEUNIT:
							mPlaneAngleFactor = unitFactor;
							break;
						case IfcUnitEnum.SOLIDANGLEUNIT:
						case IfcUnitEnum.TIMEUNIT:
						case IfcUnitEnum.ELECTRICCURRENTUNIT:
						case IfcUnitEnum.ELECTRICVOLTAGEUNIT:
						case IfcUnitEnum.ELECTRICRESISTANCEUNIT:
						case IfcUnitEnum.POWERUNIT:
						case IfcUnitEnum.FORCEUNIT:
							break;
						case IfcUnitEnum.MASSUNIT:
							mMassFactor = unitFactor;
							break;
						case IfcUnitEnum.THERMODYNAMICTEMPERATUREUNIT:
						case IfcUnitEnum.PRESSUREUNIT:
						case IfcUnitEnum.LUMINOUSFLUXUNIT:
						case IfcUnitEnum.LUMINOUSINTENSITYUNIT:
						case IfcUnitEnum.ILLUMINANCEUNIT:
						case IfcUnitEnum.FREQUENCYUNIT:
							break;
						default:
							break;
					}
				}
				else if (unit is IfcDerivedUnit)
				{
					IfcDerivedUnit derivedunit = unit as IfcDerivedUnit;
				}
				else if (unit is IfcMonetaryUnit)
				{
					IfcMonetaryUnit monetaryunit = unit as IfcMonetaryUnit;
				}
				else // IfcLengthMeasure, PlaneAngle, SolidAngle, Area, Volume
				{
				}
			}
		}

		/******************************************************/
		private void GetUnitConversion(IfcUnit unit, ref IfcUnitEnum unitEnum, ref Double factor)
		/******************************************************/
		{
			// Produces a factor that converts values in the given unit into working units:
			// millimetres for length, square and cubic millimetres for area and volume, degrees
			// for plane angle and kilograms for mass, as the metre, radian and gram cases show.
			// Unknown SI name and type pairs get 1. Unsupported prefixes, and SI units with
			// explicit dimensions, throw NotImplementedException.
			if (unit is IfcSIUnit)
			{
				IfcSIUnit si = unit as IfcSIUnit;
				if (si.Dimensions != null)
				{
					throw new NotImplementedException();
				}

				unitEnum = si.UnitType;
				if (si.UnitType == IfcUnitEnum.LENGTHUNIT && si.Name == IfcSIUnitName.METRE)
				{
					// Metre gives 1000, so 2.5 m becomes 2500; a MILLI prefix gives 1 and CENTI
					// gives 10.
					factor = 1000.0;
					if (si.Prefix.HasValue)
					{
						if (si.Prefix.Value == IfcSIPrefix.MILLI) factor = 1D;
						else if (si.Prefix.Value == IfcSIPrefix.CENTI) factor = 10D;
						else throw new NotImplementedException();
					}
				}
				else if (si.UnitType == IfcUnitEnum.AREAUNIT && si.Name == IfcSIUnitName.SQUARE_METRE)
				{
					// Square metre gives 1000 × 1000 = 1,000,000; square centimetre gives 100 and
					// square millimetre 1.
					factor = 1000.0 * 1000.0;
					if (si.Prefix.HasValue)
					{
						if (si.Prefix.Value == IfcSIPrefix.MILLI) factor = 1D;
						else if (si.Prefix.Value == IfcSIPrefix.CENTI) factor = 100D;
						else throw new NotImplementedException();
					}
				}
				else if (si.UnitType == IfcUnitEnum.VOLUMEUNIT && si.Name == IfcSIUnitName.CUBIC_METRE)
				{
					// Cubic metre gives 10^9; cubic centimetre gives 1000 and cubic millimetre 1.
					factor = 1000.0 * 1000.0 * 1000.0;
					if (si.Prefix.HasValue)
					{
						if (si.Prefix.Value == IfcSIPrefix.MILLI) factor = 1D;
						else if (si.Prefix.Value == IfcSIPrefix.CENTI) factor = 1000D;
						else throw new NotImplementedException();
					}
				}
				else if (si.UnitType == IfcUnitEnum.PLANEANGLEUNIT && si.Name == IfcSIUnitName.RADIAN)
				{
					// Radians are turned into degrees: 180/π ≈ 57.2958, so π/2 becomes 90. The
					// profile code multiplies by π/180 again to get radians for Math.Tan.
					factor = 180D / Math.PI;
					if (si.Prefix.HasValue)
					{
						throw new NotImplementedException();
					}
				}
				else if (si.UnitType == IfcUnitEnum.TIMEUNIT && si.Name == IfcSIUnitName.SECOND)
				{
					factor = 1D;
					if (si.Prefix.HasValue)
					{
						throw new NotImplementedException();
					}
				}
				else if (si.UnitType == IfcUnitEnum.ELECTRICCURRENTUNIT && si.Name == IfcSIUnitName.AMPERE)
				{
					factor = 1D;
					if (si.Prefix.HasValue)
					{
						throw new NotImplementedException();
					}
				}
				else if (si.UnitType == IfcUnitEnum.ELECTRICVOLTAGEUNIT && si.Name == IfcSIUnitName.VOLT)
				{
					factor = 1D;
					if (si.Prefix.HasValue)
					{
						throw new NotImplementedException();
					}
				}
				else if (si.UnitType == IfcUnitEnum.ELECTRICRESISTANCEUNIT && si.Name == IfcSIUnitName.OHM)
				{
					factor = 1D;
					if (si.Prefix.HasValue)
					{
						throw new NotImplementedException();
					}
				}
				else if (si.UnitType == IfcUnitEnum.POWERUNIT && si.Name == IfcSIUnitName.WATT)
				{
					factor = 1D;
					if (si.Prefix.HasValue)
					{
						throw new NotImplementedException();
					}
				}
				else if (si.UnitType == IfcUnitEnum.MASSUNIT && si.Name == IfcSIUnitName.GRAM)
				{
					// Gram gives 0.001, so 2500 g becomes 2.5. KILO gives 1 and MEGA gives 1000,
					// so masses end in kilograms.
					factor = 0.001;
					if (si.Prefix.HasValue)
					{
						if (si.Prefix.Value == IfcSIPrefix.KILO) factor = 1D;
						else if (si.Prefix.Value == IfcSIPrefix.MEGA) factor = 1000D;
						else throw new NotImplementedException();
					}
				}
				else if (si.UnitType == IfcUnitEnum.SOLIDANGLEUNIT && si.Name == IfcSIUnitName.STERADIAN)
				{
					factor = 1D;
					if (si.Prefix.HasValue)
					{
						throw new NotImplementedException();
					}
				}
				else if (si.UnitType == IfcUnitEnum.THERMODYNAMICTEMPERATUREUNIT && si.Name == IfcSIUnitName.DEGREE_CELSIUS)
				{
					factor = 1D;
					if (si.Prefix.HasValue)
					{
						throw new NotImplementedException();
					}
				}
				else if (si.UnitType == IfcUnitEnum.PRESSUREUNIT && si.Name == IfcSIUnitName.PASCAL)
				{
					// Pascal gives 1 and kilopascal 1000; SetProjectProperties does not store this
					// factor.
					factor = 1D;
					if (si.Prefix.HasValue)
					{
						if (si.Prefix.Value == IfcSIPrefix.KILO) factor = 1000D;
						else throw new NotImplementedException();
					}
				}
				else if (si.UnitType == IfcUnitEnum.LUMINOUSFLUXUNIT && si.Name == IfcSIUnitName.LUMEN)
				{
					factor = 1D;
					if (si.Prefix.HasValue)
					{
						throw new NotImplementedException();
					}
				}
				else if (si.UnitType == IfcUnitEnum.ILLUMINANCEUNIT && si.Name == IfcSIUnitName.LUX)
				{
					factor = 1D;
					if (si.Prefix.HasValue)
					{
						throw new NotImplementedException();
					}
				}
				else if (si.UnitType == IfcUnitEnum.FREQUENCYUNIT && si.Name == IfcSIUnitName.HERTZ)
				{
					factor = 1D;
					if (si.Prefix.HasValue)
					{
						throw new NotImplementedException();
					}
				}
				else if (si.UnitType == IfcUnitEnum.LUMINOUSINTENSITYUNIT && si.Name == IfcSIUnitName.CANDELA)
				{
					factor = 1D;
					if (si.Prefix.HasValue)
					{
						throw new NotImplementedException();
					}
				}
				else if (si.UnitType == IfcUnitEnum.FORCEUNIT && si.Name == IfcSIUnitName.NEWTON)
				{
					factor = 1D;
					if (si.Prefix.HasValue)
					{
						if (si.Prefix.Value == IfcSIPrefix.KILO) factor = 1000D;
						else throw new NotImplementedException();
					}
				}
				else
				{
					// Any other SI name and type pair, such as a length whose name is not METRE,
					// gets a factor of 1.
					factor = 1D;
				}
			}
			else if (unit is IfcConversionBasedUnit)
			{
				// A conversion-based unit is defined as a value times another unit, so the base
				// unit's factor is computed recursively and multiplied by that value. For example,
				// an inch given as 0.0254 metre gives 1000 × 0.0254 = 25.4, and a degree given as
				// π/180 radian gives (180/π) × (π/180) = 1. The unit type comes from the
				// conversion-based unit itself, and value types not listed below throw.
				IfcConversionBasedUnit convUnit = unit as IfcConversionBasedUnit;
				Double baseFactor = 1.0;
				IfcUnitEnum baseUnitEnum = IfcUnitEnum.USERDEFINED;
				GetUnitConversion(convUnit.ConversionFactor.UnitComponent, ref baseUnitEnum, ref baseFactor);
				Debug.Assert(baseUnitEnum == convUnit.UnitType);
				unitEnum = convUnit.UnitType;
				if (convUnit.ConversionFactor.ValueComponent is IfcRatioMeasure)
				{
					IfcRatioMeasure ratioMeasure = (IfcRatioMeasure)convUnit.ConversionFactor.ValueComponent;
					factor = baseFactor * ratioMeasure.Value;
				}
				else if (convUnit.ConversionFactor.ValueComponent is IfcReal)
				{
					IfcReal ifcReal = (IfcReal)convUnit.ConversionFactor.ValueComponent;
					factor = baseFactor * ifcReal.Value;
				}
				else if (convUnit.ConversionFactor.ValueComponent is IfcPlaneAngleMeasure)
				{
					IfcPlaneAngleMeasure planeAngleMeasure = (IfcPlaneAngleMeasure)convUnit.ConversionFactor.ValueComponent;
					factor = (baseFactor * planeAngleMeasure.Value);
				}
				else if (convUnit.ConversionFactor.ValueComponent is IfcLengthMeasure)
				{
					IfcLengthMeasure lengthMeasure = (IfcLengthMeasure)convUnit.ConversionFactor.ValueComponent;
					factor = (baseFactor * lengthMeasure.Value);
				}
				else if (convUnit.ConversionFactor.ValueComponent is IfcForceMeasure)
				{
					IfcForceMeasure forceMeasure = (IfcForceMeasure)convUnit.ConversionFactor.ValueComponent;
					factor = (baseFactor * forceMeasure.Value);
				}
				else if (convUnit.ConversionFactor.ValueComponent is IfcPressureMeasure)
				{
					IfcPressureMeasure pressureMeasure = (IfcPressureMeasure)convUnit.ConversionFactor.ValueComponent;
					factor = (baseFactor * pressureMeasure.Value);
				}
				else
				{
					throw new NotImplementedException();
				}
			}
		}

		/******************************************************/
		private void AssignAttributeCollection(AttributeCollection atts, params IfcDefinitionSelect[] objects)
		/******************************************************/
		{
			// Copies the attribute pairs onto the model object made from each IFC object, looking
			// first in mElementMap and then in mAssemblyMap. Objects that are not IfcElements, or
			// were never converted, are skipped. A key already present is left untouched, so the
			// first collection to set an attribute wins. A null collection does nothing.
			if (atts != null)
			{
				foreach (IfcDefinitionSelect ifcEnt in objects)
				{
					if (ifcEnt is IfcElement && mElementMap.ContainsKey(ifcEnt as IfcElement))
					{
						Entity modelEnt = mElementMap[ifcEnt as IfcElement];
						foreach (KeyValuePair<AttributeDefinition, Object> pair in atts)
						{
							if (modelEnt.Attributes.ContainsKey(pair.Key))
							{
								/* Already there */
								Object curValue = modelEnt.Attributes[pair.Key];
							}
							else
							{
								modelEnt.Attributes.Add(pair.Key, pair.Value);
							}
						}
					}
					else if (ifcEnt is IfcElement && mAssemblyMap.ContainsKey(ifcEnt as IfcElement))
					{
						Assembly asmbly = mAssemblyMap[ifcEnt as IfcElement];
						foreach (KeyValuePair<AttributeDefinition, Object> pair in atts)
						{
							if (asmbly.Attributes.ContainsKey(pair.Key))
							{
								/* Already there */
								Object curValue = asmbly.Attributes[pair.Key];
							}
							else
							{
								asmbly.Attributes.Add(pair.Key, pair.Value);
							}
						}
					}
				}
			}
		}

		/******************************************************/
		private AttributeCollection ConvertRelAssociatesMaterial(IfcRelAssociatesMaterial ram)
		/******************************************************/
		{
			// Material names become attributes. A single material is stored as "Material" and a
			// list as "Material0", "Material1" and so on. Each layer of a layer set, used directly
			// or through a usage, is stored as "MaterialLayer{i}" plus
			// "MaterialLayerThickness{i}". A layer without a material still gets its thickness.
			// Other material selects return an empty collection.
			AttributeCollection ac = new AttributeCollection();
			if (ram.RelatingMaterial is IfcMaterial)
			{
				IfcMaterial mat = ram.RelatingMaterial as IfcMaterial;
				AddAttributeToCollection("Material", mat.Name.Value, ac);
			}
			else if (ram.RelatingMaterial is IfcMaterialList)
			{
				IfcMaterialList ml = ram.RelatingMaterial as IfcMaterialList;
				for (int i = 0; i < ml.Materials.Length; i++)
				{
					IfcMaterial mat = ml.Materials[i];
					AddAttributeToCollection("Material" + i, mat.Name.Value, ac);
				}
			}
			else if (ram.RelatingMaterial is IfcMaterialLayerSetUsage)
			{
				IfcMaterialLayerSetUsage mlu = ram.RelatingMaterial as IfcMaterialLayerSetUsage;
				for (int i = 0; i < mlu.ForLayerSet.MaterialLayers.Length; i++)
				{
					IfcMaterialLayer ml = mlu.ForLayerSet.MaterialLayers[i];
					if (ml.Material != null)
						AddAttributeToCollection("MaterialLayer" + i, ml.Material.Name.Value, ac);
					// The thickness is scaled by mLengthFactor, so a 0.2 layer in a metre file is
					// stored as a Length built from 200.
					Length thickness = (Length)ConvertLengthMeasure(ml.LayerThickness.Value);
					AddAttributeToCollection("MaterialLayerThickness" + i, thickness, ac);
				}
			}
			else if (ram.RelatingMaterial is IfcMaterialLayerSet)
			{
				IfcMaterialLayerSet mls = ram.RelatingMaterial as IfcMaterialLayerSet;
				for (int i = 0; i < mls.MaterialLayers.Length; ++i)
				{
					IfcMaterialLayer mlu = mls.MaterialLayers[i];
					if (mlu.Material != null)
						AddAttributeToCollection("MaterialLayer" + i, mlu.Material.Name.Value, ac);
					Length thickness = (Length)ConvertLengthMeasure(mlu.LayerThickness.Value);
					AddAttributeToCollection("MaterialLayerThickness" + i, thickness, ac);
				}
			}

			return ac;
		}

		/******************************************************/
		private AttributeCollection ConvertRelDefinesByProperties(IfcRelDefinesByProperties rdbp)
		/******************************************************/
		{
			// Property sets and element quantities are the two supported definitions. Any other
			// kind throws, and the caller reports it as a failed relationship.
			AttributeCollection ac = null;
			if (rdbp.RelatingPropertyDefinition is IfcPropertySet)
			{
				ac = ConvertPropertySet(rdbp.RelatingPropertyDefinition as IfcPropertySet);
			}
			else if (rdbp.RelatingPropertyDefinition is IfcElementQuantity)
			{
				ac = ConvertElementQuantity(rdbp.RelatingPropertyDefinition as IfcElementQuantity);
			}
			else
			{
				throw new NotImplementedException();
			}

			return ac;
		}

		/******************************************************/
		private Object ConvertPhysicalQuantity(IfcPhysicalQuantity physicalQuantity)
		/******************************************************/
		{
			// Areas, volumes and masses are scaled by the project factors, and lengths by
			// ConvertLengthMeasure, then wrapped in the utility unit types. Counts and times are
			// returned as raw numbers. Unknown quantity kinds throw.
			Object returnValue = null;

			if (physicalQuantity is IfcQuantityArea)
			{

				IfcQuantityArea qa = physicalQuantity as IfcQuantityArea;
				// For example, 1.5 square metres times the 1,000,000 area factor gives an Area of
				// 1,500,000.
				TALLENEX.Shared.Utility.Area area = (TALLENEX.Shared.Utility.Area)(mAreaFactor * qa.AreaValue.Value);
				returnValue = area;
			}
			else if (physicalQuantity is IfcQuantityCount)
			{
				IfcQuantityCount qc = physicalQuantity as IfcQuantityCount;
				returnValue = qc.CountValue.Value;
			}
			else if (physicalQuantity is IfcQuantityLength)
			{
				IfcQuantityLength ql = physicalQuantity as IfcQuantityLength;
				TALLENEX.Shared.Utility.Length length = (TALLENEX.Shared.Utility.Length)(ConvertLengthMeasure(ql.LengthValue));
				returnValue = length;
			}
			else if (physicalQuantity is IfcQuantityTime)
			{
				IfcQuantityTime qt = physicalQuantity as IfcQuantityTime;
				returnValue = qt.TimeValue.Value;
			}
			else if (physicalQuantity is IfcQuantityVolume)
			{
				IfcQuantityVolume qv = physicalQuantity as IfcQuantityVolume;
				TALLENEX.Shared.Utility.Volume volume = (TALLENEX.Shared.Utility.Volume)(mVolumeFactor * qv.VolumeValue.Value);
				returnValue = volume;
			}
			else if (physicalQuantity is IfcQuantityWeight)
			{
				IfcQuantityWeight qw = physicalQuantity as IfcQuantityWeight;
				TALLENEX.Shared.Utility.Mass mass = (TALLENEX.Shared.Utility.Mass)(mMassFactor * qw.WeightValue.Value);
				returnValue = mass;
			}
			else
			{
				throw new NotImplementedException();
			}

			return returnValue;
		}

		/******************************************************/
		private AttributeCollection ConvertElementQuantity(IfcElementQuantity elementQuantity)
		/******************************************************/
		{
			// Simple quantities are stored under their own name. Every sub-quantity of a complex
			// quantity is stored under the complex quantity's name. Because
			// AddAttributeToCollection keeps the first value per name and value type, only the
			// first sub-quantity of each value type survives.
			AttributeCollection ac = new AttributeCollection();
			foreach (IfcPhysicalQuantity physQ in elementQuantity.Quantities)
			{
				if (physQ is IfcPhysicalSimpleQuantity)
				{
					Object value = ConvertPhysicalQuantity(physQ);
					if (value != null) AddAttributeToCollection(physQ.Name.Value, value, ac);
				}
				else if (physQ is IfcPhysicalComplexQuantity)
				{
					IfcPhysicalComplexQuantity physComplex = physQ as IfcPhysicalComplexQuantity;
					foreach (IfcPhysicalQuantity subQ in physComplex.HasQuantities)
					{
						Object value = ConvertPhysicalQuantity(subQ);
						if (value != null) AddAttributeToCollection(physQ.Name.Value, value, ac);
					}
				}
			}


			return ac;
		}

		/******************************************************/
		private Object ConvertValue(IfcValue value)
		/******************************************************/
		{
			// Dispatches by value category to the measure, simple and derived-measure converters.
			// Any other IfcValue gives null, which AddAttributeToCollection then ignores.
			if (value is IfcMeasureValue) return ConvertMeasureValue(value as IfcMeasureValue);
			if (value is IfcSimpleValue) return ConvertSimpleValue(value as IfcSimpleValue);
			if (value is IfcDerivedMeasureValue) return ConvertDerivedMeasureValue(value as IfcDerivedMeasureValue);
			else
				return null;
		}

		/******************************************************/
		private Object ConvertPropertySingleValue(IfcPropertySingleValue psv)
		/******************************************************/
		{
			return ConvertValue(psv.NominalValue);
		}

		/// <summary>
		/// Flattens one IFC property into the collection. Single values go in directly, enumerated
		/// values as one string, and material references as the material name. Complex properties
		/// recurse into their children, so all nested properties share one flat namespace. Other
		/// property or reference kinds throw, which abandons the whole set in the caller's catch.
		/// </summary>
		private void ConvertProperty(IfcProperty property, AttributeCollection atts)
		{
			if (property is IfcPropertySingleValue)
			{
				Object value = ConvertPropertySingleValue(property as IfcPropertySingleValue);
				AddAttributeToCollection(property.Name.Value, value, atts);
			}
			else if (property is IfcPropertyEnumeratedValue)
			{
				IfcPropertyEnumeratedValue enumVal = property as IfcPropertyEnumeratedValue;
				// Converted enumeration values are joined with no separator, so values A and B
				// give "AB". Null entries are skipped, and an empty result adds no attribute.
				String concatValues = String.Empty;
				foreach (IfcValue measure in enumVal.EnumerationValues)
				{
					if (measure != null)
					{
						var value = ConvertValue(measure);
						concatValues += value.ToString();
					}
				}
				if (concatValues != String.Empty)
					AddAttributeToCollection(property.Name.Value, concatValues, atts);
			}
			else if (property is IfcComplexProperty)
			{
				IfcComplexProperty complexProp = property as IfcComplexProperty;
				foreach (IfcProperty childProp in complexProp.HasProperties)
				{
					ConvertProperty(childProp, atts);
				}
			}
			else if (property is IfcPropertyReferenceValue)
			{

				Object value = String.Empty;
				IfcPropertyReferenceValue refVal = property as IfcPropertyReferenceValue;
				if (refVal.PropertyReference is IfcMaterial)
				{
					IfcMaterial material = refVal.PropertyReference as IfcMaterial;
					value = material.Name.Value;
				}
				else
				{
					String msg = String.Format("Not yet implemented {0} in ConvertProperty", refVal.PropertyReference.GetType().Name);
					throw new NotImplementedException(msg);
				}
				AddAttributeToCollection(refVal.Name.Value, value, atts);
			}
			else
			{
				String msg = String.Format("Not yet implemented {0} in ConvertProperty", property.GetType().Name);
				throw new NotImplementedException(msg);
			}
		}

		/******************************************************/
		private AttributeCollection ConvertPropertySet(IfcPropertySet ps)
		/******************************************************/
		{
			// A throw from any one property abandons the whole set, because the exception is
			// caught per relationship in ConvertIfcList.
			AttributeCollection atts = new AttributeCollection();

			foreach (IfcProperty property in ps.HasProperties)
			{
				ConvertProperty(property, atts);
			}

			return atts;
		}

		/******************************************************/
		private void AddAttributeToCollection(String name, Object value, AttributeCollection attribCollection)
		/******************************************************/
		{
			// Attribute definitions are keyed by property name plus the value's CLR type name. For
			// example, "Width" with a Double value uses the key "WidthSystem.Double", so the same
			// name with a string value gets a separate definition. Each definition is created once
			// and reused. Within one collection the first value for a definition wins, and null
			// values are dropped.
			if (value != null)
			{
				Type type = value.GetType();
				String newKey = name + type.ToString();
				AttributeDefinition ad = mModel.GetAttributeDefinition(newKey);
				if (ad == null)
				{
					ad = mModel.AddUserAttributeDefinition(name, type);
					ad.Key = newKey;
				}

				if (!attribCollection.ContainsKey(ad))
					attribCollection.Add(ad, value);
			}
		}
		#endregion

		#region Geometric Conversion

		/// <summary>
		/// Turns an IFC placement into a coordinate system, returning null for placement kinds
		/// other than 2D and 3D. The location is scaled by the length factor; directions are not.
		/// </summary>
		TALLENEX.Shared.Geometry.CoordinateSystem ConvertAxis2Placement(IfcAxis2Placement a2p)
		{
			if (a2p is IfcAxis2Placement3D)
			{
				IfcAxis2Placement3D a2p3 = a2p as IfcAxis2Placement3D;
				TALLENEX.Shared.Geometry.CoordinateSystem cs = new CoordinateSystem();
				if (a2p3.Location != null)
				{
					cs.Origin = ConvertCartesianPoint3(a2p3.Location);
				}

				if (a2p3.Axis != null)
				{
					// Y is built from Z and X, then X is rebuilt from Y and Z, and both are
					// normalized, so the frame stays orthogonal even when RefDirection is not
					// exactly perpendicular to Axis. When RefDirection is missing, DefaultAxisX
					// supplies an X for the given Z. Without an Axis, the axes stay as a new
					// CoordinateSystem starts them.
					cs.AxisZ = ConvertDirection(a2p3.Axis);
					if (a2p3.RefDirection != null) cs.AxisX = ConvertDirection(a2p3.RefDirection);
					else cs.AxisX = DefaultAxisX(cs.AxisZ);
					cs.AxisY = (cs.AxisZ * cs.AxisX).GetNormalizedCopy();
					cs.AxisX = (cs.AxisY * cs.AxisZ).GetNormalizedCopy();
				}

				return cs;
			}

			if (a2p is IfcAxis2Placement2D)
			{
				IfcAxis2Placement2D a2p2 = a2p as IfcAxis2Placement2D;
				TALLENEX.Shared.Geometry.CoordinateSystem cs = new CoordinateSystem();
				if (a2p2.Location != null)
				{
					cs.Origin = ConvertCartesianPoint3(a2p2.Location);
				}

				if (a2p2.RefDirection != null)
				{
					// A 2D placement lies in the global XY plane, so Z is fixed, X comes from
					// RefDirection and Y is derived from the two.
					cs.AxisZ = TALLENEX.Shared.Geometry.Vector3.ZAxis;
					cs.AxisX = ConvertDirection(a2p2.RefDirection);
					cs.AxisY = (cs.AxisZ * cs.AxisX).GetNormalizedCopy();
				}

				return cs;
			}

			return null;
		}

		TALLENEX.Shared.Geometry.Vector3 ConvertDirection(IfcDirection dir)
		{
			// Three ratios are normalized. Two ratios give a vector in the XY plane, used at the
			// length given. Any other count throws.
			switch (dir.DirectionRatios.Length)
			{
				case 3:
					TALLENEX.Shared.Geometry.Vector3 v = new TALLENEX.Shared.Geometry.Vector3(dir.DirectionRatios[0], dir.DirectionRatios[1], dir.DirectionRatios[2]);
					v = v.GetNormalizedCopy();
					return v;
				case 2:
					return new TALLENEX.Shared.Geometry.Vector3(dir.DirectionRatios[0], dir.DirectionRatios[1], 0.0);
				default:
					throw new NotImplementedException();
			}
		}

		TALLENEX.Shared.Geometry.CoordinateSystem ConvertObjectPlacement(IfcObjectPlacement op)
		{
			// Walks the PlacementRelTo chain recursively to the root and composes the frames
			// outward. The relative origin is mapped through the parent frame, and each relative
			// axis is rotated by it; for example, a parent at (1000,0,0) with identity axes and a
			// relative origin of (0,500,0) gives (1000,500,0). At the root the relative frame is
			// returned as is. Non-local placements yield null.
			if (op is IfcLocalPlacement)
			{
				IfcLocalPlacement lp = op as IfcLocalPlacement;
				TALLENEX.Shared.Geometry.CoordinateSystem parentTransform = ConvertObjectPlacement(lp.PlacementRelTo);
				TALLENEX.Shared.Geometry.CoordinateSystem relTransform = ConvertAxis2Placement(lp.RelativePlacement);
				if (parentTransform == null)
					return relTransform;
				else
				{
					TALLENEX.Shared.Geometry.CoordinateSystem combined = new TALLENEX.Shared.Geometry.CoordinateSystem();
					combined.Origin = parentTransform.PositionLocalToGlobal(relTransform.Origin);
					combined.AxisX = parentTransform.VectorLocalToGlobal(relTransform.AxisX);
					combined.AxisY = parentTransform.VectorLocalToGlobal(relTransform.AxisY);
					combined.AxisZ = parentTransform.VectorLocalToGlobal(relTransform.AxisZ);
					return combined;
				}
			}
			else
				return null;
		}

		List<IfcFaceBound> CollectFaceBounds(IfcFaceBound[] fba, ref bool calculateOuter)
		{
			// Returns outer bounds first, then inner bounds in their given order, because
			// ConvertFace takes the first loop as the face's boundary. calculateOuter is always
			// set to true.
			List<IfcFaceBound> boundList = new List<IfcFaceBound>();
			foreach (IfcFaceBound loop in fba)
			{
				if (loop is IfcFaceOuterBound)
					boundList.Add(loop);
			}
			calculateOuter = true;
			foreach (IfcFaceBound loop in fba)
			{
				if (!(loop is IfcFaceOuterBound))
					boundList.Add(loop);
			}
			return boundList;
		}

		TALLENEX.Shared.Geometry.Vector2 ConvertCartesianPoint2(IfcCartesianPoint cp)
		{
			// Uses only the first two coordinates, each scaled by the length factor.
			return new Vector2(ConvertLengthMeasure(cp.Coordinates[0]), ConvertLengthMeasure(cp.Coordinates[1]));
		}

		Double ConvertLengthMeasure(IfcLengthMeasure value)
		{
			return mLengthFactor * value.Value;
		}

		TALLENEX.Shared.Geometry.Vector3 ConvertCartesianPoint3(IfcCartesianPoint cp)
		{
			// A 2D point is placed at z = 0. Coordinates are scaled by the length factor, so (1,
			// 2, 3) in metres becomes (1000, 2000, 3000).
			switch (cp.Coordinates.Length)
			{
				case 3:
					return new TALLENEX.Shared.Geometry.Vector3(ConvertLengthMeasure(cp.Coordinates[0]), ConvertLengthMeasure(cp.Coordinates[1]), ConvertLengthMeasure(cp.Coordinates[2]));
				case 2:
					return new TALLENEX.Shared.Geometry.Vector3(ConvertLengthMeasure(cp.Coordinates[0]), ConvertLengthMeasure(cp.Coordinates[1]), 0.0);
				default:
					throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Keeps one Vertex per IfcCartesianPoint object within a face set, so faces meeting at a
		/// point use the same vertex.
		/// </summary>
		TALLENEX.Shared.Geometry.SolidModel.Vertex ConvertVertex(IfcCartesianPoint cp, Dictionary<IfcCartesianPoint, TALLENEX.Shared.Geometry.SolidModel.Vertex> vertexMap)
		{
			if (vertexMap.ContainsKey(cp))
				return vertexMap[cp];
			TALLENEX.Shared.Geometry.SolidModel.Vertex vertex = new TALLENEX.Shared.Geometry.SolidModel.Vertex(ConvertCartesianPoint3(cp));
			vertexMap.Add(cp, vertex);
			return vertex;
		}

		void OrderLoops(ref List<TALLENEX.Shared.Geometry.SolidModel.Loop> loopList)
		{
		}

		/// <summary>
		/// Builds a planar face from IFC poly loops. Vertices and edges are reused through maps
		/// shared across one face set, so neighbouring faces are connected. Only IfcPolyLoop bounds
		/// are supported; others throw. The plane is taken from the first loop.
		/// </summary>
		TALLENEX.Shared.Geometry.SolidModel.Face ConvertFace(IfcFace f, Dictionary<IfcCartesianPoint, TALLENEX.Shared.Geometry.SolidModel.Vertex> vertexMap, Dictionary<string, TALLENEX.Shared.Geometry.SolidModel.Edge> edgeMap)
		{
			bool calcOuter = false;
			List<IfcFaceBound> fbList = CollectFaceBounds(f.Bounds, ref calcOuter);
			List<TALLENEX.Shared.Geometry.SolidModel.Loop> loopList = new List<TALLENEX.Shared.Geometry.SolidModel.Loop>();
			foreach (IfcFaceBound fb in fbList)
			{
				TALLENEX.Shared.Geometry.SolidModel.Loop loop = null;
				IfcLoop ifcLoop = fb.Bound;
				List<TALLENEX.Shared.Geometry.SolidModel.Coedge> coedgeList = new List<TALLENEX.Shared.Geometry.SolidModel.Coedge>();
				if (ifcLoop is IfcPolyLoop)
				{
					/*** Brep ***/
					IfcPolyLoop pl = ifcLoop as IfcPolyLoop;
					if (!fb.Orientation)	// in Ifc the orientation is about pre-ordering the polloop such that a face normal can be calculated at later point
					{
						// The IFC objects themselves are changed: the polygon is reversed in place
						// and Orientation is set to true, so any later use of the same face sees
						// the already-reversed order.
						fb.Orientation = true;
						pl.Polygon = pl.Polygon.Reverse().ToArray();
					}
					for (int i = 0; i < pl.Polygon.Length; i++)
					{
						IfcCartesianPoint c0 = pl.Polygon[i];
						IfcCartesianPoint c1 = pl.Polygon[(i + 1) % pl.Polygon.Length];
						// Edges are keyed by the lower and higher point entity numbers, so both
						// faces that share a side find the same edge whichever direction they walk
						// it. For example, points #12 and #7 give the key "7-12".
						IfcCartesianPoint lowNum = c0.Number < c1.Number ? c0 : c1;
						IfcCartesianPoint highNum = c0.Number > c1.Number ? c0 : c1;

						TALLENEX.Shared.Geometry.SolidModel.Vertex sv = ConvertVertex(lowNum, vertexMap);
						TALLENEX.Shared.Geometry.SolidModel.Vertex ev = ConvertVertex(highNum, vertexMap);
						String edgeKey = String.Format("{0}-{1}", lowNum.Number, highNum.Number);
						TALLENEX.Shared.Geometry.SolidModel.Edge e = null;
						if (edgeMap.ContainsKey(edgeKey))
							e = edgeMap[edgeKey];
						else
						{
							e = new TALLENEX.Shared.Geometry.SolidModel.Edge(sv, ev);
							edgeMap.Add(edgeKey, e);
						}
						TALLENEX.Shared.Geometry.SolidModel.Coedge coedge = null;
						// The coedge runs FORWARD when the loop goes from the lower-numbered to
						// the higher-numbered point. If the edge already has a coedge in that
						// direction, another face walking the same direction is using it. A fresh
						// edge then replaces the map entry, and later faces connect to the new
						// one.
						if ((c0 == lowNum) == fb.Orientation)
						{
							if (e.ForwardCoedge == null)
								coedge = new TALLENEX.Shared.Geometry.SolidModel.Coedge(loop, e, Coedge.Direction.FORWARD);
							else
							{
								edgeMap.Remove(edgeKey);
								e = new TALLENEX.Shared.Geometry.SolidModel.Edge(sv, ev);
								edgeMap.Add(edgeKey, e);
								coedge = new TALLENEX.Shared.Geometry.SolidModel.Coedge(loop, e, Coedge.Direction.FORWARD);
							}
						}
						else
						{
							if (e.ReversedCoedge == null)
								coedge = new TALLENEX.Shared.Geometry.SolidModel.Coedge(loop, e, Coedge.Direction.REVERSED);
							else
							{
								edgeMap.Remove(edgeKey);
								e = new TALLENEX.Shared.Geometry.SolidModel.Edge(sv, ev);
								edgeMap.Add(edgeKey, e);
								coedge = new TALLENEX.Shared.Geometry.SolidModel.Coedge(loop, e, Coedge.Direction.REVERSED);
							}
						}
						coedgeList.Add(coedge);
					}
				}
				else
				{
					throw new NotImplementedException();
				}
				// The coedges were created with a null loop and are only grouped into the Loop
				// here.
				loop = new TALLENEX.Shared.Geometry.SolidModel.Loop(coedgeList.ToArray());
				loopList.Add(loop);
			}
			if (calcOuter) OrderLoops(ref loopList);

			/* At this point the loops are have to be in correct order and orientation. 
			 * The first loop is the outer boundary. */
			TALLENEX.Shared.Geometry.SolidModel.Plane plane = null;
			// The plane normal comes from the start positions of the first loop's coedges, and the
			// plane passes through the first point. With no loops the face gets a null plane.
			if (loopList.Count > 0)
			{
				List<TALLENEX.Shared.Geometry.Vector3> ptList = new List<TALLENEX.Shared.Geometry.Vector3>();
				foreach (TALLENEX.Shared.Geometry.SolidModel.Coedge coedge in loopList[0].CoedgeList)
				{
					ptList.Add(coedge.StartVertex.Position);
				}
				TALLENEX.Shared.Geometry.Vector3 orig = loopList[0].CoedgeList[0].StartVertex.Position; ;
				TALLENEX.Shared.Geometry.Vector3 norm = TALLENEX.Shared.Geometry.Functions.CalculateNormal(ptList);
				plane = new TALLENEX.Shared.Geometry.SolidModel.Plane(ptList[0], norm);
			}
			TALLENEX.Shared.Geometry.SolidModel.Face face = new TALLENEX.Shared.Geometry.SolidModel.Face(plane, loopList.ToArray());

			return face;
		}

		/// <summary>
		/// Makes the loop orientations of a face set consistent by walking from face to
		/// neighbouring face. First every undirected edge is counted over all poly loops; an edge
		/// used by more than two faces is non-manifold and is left out of the propagation. Faces
		/// are then grouped into connected shells, each starting from the first unassigned face,
		/// whose orientation is trusted. OrientShell then turns each shell outward. Only
		/// IfcFaceBound.Orientation flags are changed.
		/// </summary>
		void FixShell(IfcFace[] faceArray)
		{
			Dictionary<Tuple<Int32, Int32>, Int32> edgeCountMap = new Dictionary<Tuple<Int32, Int32>, Int32>();
			foreach (IfcFace face in faceArray)
			{
				foreach (IfcFaceBound fb in face.Bounds)
				{
					IfcLoop loop = fb.Bound;
					if (loop is IfcPolyLoop)
					{
						IfcPolyLoop pl = loop as IfcPolyLoop;
						for (int i = 0; i < pl.Polygon.Length; ++i)
						{
							Int32 j = (i + 1) % pl.Polygon.Length;
							Int32 p0Num = pl.Polygon[i].Number;
							Int32 p1Num = pl.Polygon[j].Number;
							Tuple<Int32, Int32> edgeKey = new Tuple<Int32, Int32>(Math.Min(p0Num, p1Num), Math.Max(p0Num, p1Num));
							if (edgeCountMap.ContainsKey(edgeKey))
							{
								edgeCountMap[edgeKey] = edgeCountMap[edgeKey] + 1;
							}
							else
							{
								edgeCountMap[edgeKey] = 1;
							}
						}
					}
				}
			}

			List<Tuple<Int32, Int32>> nonManifoldEdgeList = new List<Tuple<Int32, Int32>>();
			foreach (Tuple<Int32, Int32> key in edgeCountMap.Keys)
			{
				if (edgeCountMap[key] > 2)
				{
					nonManifoldEdgeList.Add(key);
				}
			}


			List<IfcFace> unconnectedFaces = new List<IfcFace>(faceArray);
			List<Tuple<Int32, Int32>> shellCoedgeList = new List<Tuple<Int32, int>>();
			// Each pass seeds a shell with the first remaining face's directed edges, then repeats
			// MakeShellConsistent until a pass adds no face. Faces reachable through any chain of
			// shared edges thus join the shell.
			do
			{
				Int32 startCount = 0;
				/* We assume here that the first face added is correct and not reversed */
				List<IfcFace> shellFaces = new List<IfcFace>();
				IfcFace startFace = unconnectedFaces[0];
				shellFaces.Add(startFace);
				foreach (Tuple<Int32, Int32> edgeKey in GetCoedges(startFace))
				{
					Tuple<Int32, Int32> tupleKey = new Tuple<int, int>(Math.Min(edgeKey.Item1, edgeKey.Item2), Math.Max(edgeKey.Item1, edgeKey.Item2));
					if (!nonManifoldEdgeList.Contains(tupleKey))
						shellCoedgeList.Add(edgeKey);
				}
				unconnectedFaces.RemoveAt(0);

				do
				{
					startCount = unconnectedFaces.Count;
					shellFaces.AddRange(MakeShellConsistent(shellCoedgeList, unconnectedFaces, nonManifoldEdgeList));
				} while (startCount > unconnectedFaces.Count);

				OrientShell(shellFaces);
			} while (unconnectedFaces.Count > 0);
		}

		/// <summary>
		/// Decides whether a whole shell points inward and, if so, flips every bound. The point
		/// with the largest x lies on the outside of a closed shell, so faces through it should
		/// have normals pointing towards +X. For example, for a box spanning x from 0 to 10, the
		/// face at x = 10 should give the normal (1,0,0); a normal of (-1,0,0) there means the
		/// shell is inside out.
		/// </summary>
		void OrientShell(List<IfcFace> faceList)
		{
			Int32 maxPt = 0;
			Double maxX = Double.MinValue;
			foreach (IfcFace face in faceList)
			{
				foreach (IfcFaceBound fb in face.Bounds)
				{
					if (fb.Bound is IfcPolyLoop)
					{
						IfcPolyLoop pl = fb.Bound as IfcPolyLoop;
						foreach (IfcCartesianPoint pt in pl.Polygon)
						{
							Double x = ConvertLengthMeasure(pt.Coordinates[0]);
							if (x > maxX)
							{
								maxPt = pt.Number;
								maxX = x;
							}
						}
					}
				}
			}

			List<IfcCartesianPoint[]> faceLoopArray = new List<IfcCartesianPoint[]>();
			Double maxAngle = 0D;
			foreach (IfcFace face in faceList)
			{
				foreach (IfcFaceBound fb in face.Bounds)
				{
					if (fb.Bound is IfcPolyLoop)
					{
						IfcPolyLoop pl = fb.Bound as IfcPolyLoop;
						IfcCartesianPoint[] faceLoopPoints = fb.Orientation ? pl.Polygon : pl.Polygon.Reverse().ToArray();

						bool loopTouchesPoint = false;
						foreach (IfcCartesianPoint pt in faceLoopPoints)
						{
							if (pt.Number == maxPt)
							{
								loopTouchesPoint = true;
								break;
							}
						}
						if (loopTouchesPoint)
						{
							// we should know the normal
							List<TALLENEX.Shared.Geometry.Vector3> ptArray = new List<TALLENEX.Shared.Geometry.Vector3>();
							foreach (IfcCartesianPoint pt in faceLoopPoints)
							{
								ptArray.Add(ConvertCartesianPoint3(pt));
							}
							TALLENEX.Shared.Geometry.Vector3 normal = Functions.CalculateNormal(ptArray);
							// Each face touching the extreme point gives a signed value from its
							// normal and the X axis. The value with the largest magnitude decides:
							// a negative one flips the shell, and 0 keeps it.
							Double angle = normal % Vector3.XAxis;
							if (Math.Abs(angle) > Math.Abs(maxAngle))
								maxAngle = angle;
						}
					}
				}
			}

			if (maxAngle < 0D)
			{
				foreach (IfcFace face in faceList)
				{
					foreach (IfcFaceBound fb in face.Bounds)
					{
						fb.Orientation = !fb.Orientation;
					}
				}
			}


		}

		/// <summary>
		/// Lists each bound's directed edges as pairs of point entity numbers, including the
		/// closing edge from the last point to the first. The polygon is walked backwards when
		/// Orientation is false.
		/// </summary>
		List<Tuple<Int32, Int32>> GetCoedges(IfcFace face)
		{
			List<Tuple<Int32, Int32>> coedgeList = new List<Tuple<int, int>>();
			foreach (IfcFaceBound fb in face.Bounds)
			{
				IfcLoop loop = fb.Bound;
				if (loop is IfcPolyLoop)
				{
					IfcPolyLoop pl = loop as IfcPolyLoop;
					IfcCartesianPoint[] plPts = fb.Orientation ? pl.Polygon : pl.Polygon.Reverse().ToArray();
					for (int i = 0; i < plPts.Length; ++i)
					{
						Int32 p0Num = plPts[i].Number;
						Int32 p1Num = plPts[(i + 1) % plPts.Length].Number;
						coedgeList.Add(new Tuple<Int32, Int32>(p0Num, p1Num));
					}
				}
			}

			return coedgeList;
		}

		/// <summary>
		/// Adds to the shell every remaining face that shares an edge with its open boundary.
		/// coedgeList holds the directed edges still unmatched. A face whose polygon walks a listed
		/// edge in the same direction must be reversed, and one that walks it the opposite way is
		/// kept. For example, with (3,5) open, a polygon edge 5→3 sets Orientation to true. If a
		/// face matches in both ways, the last match decides.
		/// </summary>
		List<IfcFace> MakeShellConsistent(List<Tuple<Int32, Int32>> coedgeList, List<IfcFace> unconnectedFaces, List<Tuple<Int32, Int32>> nonManifoldEdges)
		{
			List<IfcFace> connectedFaceList = new List<IfcFace>();
			foreach (IfcFace ifcFace in unconnectedFaces)
			{
				Boolean connected = false;
				foreach (IfcFaceBound fb in ifcFace.Bounds)
				{
					if (fb.Bound is IfcPolyLoop)
					{
						IfcPolyLoop pl = fb.Bound as IfcPolyLoop;
						for (int i = 0; i < pl.Polygon.Length; ++i)
						{
							Int32 j = (i + 1) % pl.Polygon.Length;
							Int32 p0Num = pl.Polygon[i].Number;
							Int32 p1Num = pl.Polygon[j].Number;
							Tuple<Int32, Int32> newKey = new Tuple<Int32, Int32>(p0Num, p1Num);
							if (coedgeList.Contains(newKey))
							{
								fb.Orientation = false;
								connected = true;
							}
							else
							{
								newKey = new Tuple<Int32, Int32>(p1Num, p0Num);
								if (coedgeList.Contains(newKey))
								{
									fb.Orientation = true;
									connected = true;
								}
							}
						}
					}
				}
				if (connected)
				{
					connectedFaceList.Add(ifcFace);

					// Now add the coedges
					List<Tuple<Int32, Int32>> faceKeyList = GetCoedges(ifcFace);
					// A face coedge that meets an open coedge running the opposite way closes that
					// edge and removes it. Otherwise it becomes open, unless it is non-manifold.
					// For example, the face coedge (5,3) removes (3,5).
					foreach (Tuple<Int32, Int32> faceKey in faceKeyList)
					{
						Tuple<Int32, Int32> newKey = new Tuple<Int32, Int32>(faceKey.Item2, faceKey.Item1);
						if (coedgeList.Contains(newKey))
							coedgeList.Remove(newKey);
						else
						{
							Tuple<Int32, Int32> edgeTuple = new Tuple<int, int>(Math.Min(faceKey.Item1, faceKey.Item2), Math.Max(faceKey.Item1, faceKey.Item2));
							if (!nonManifoldEdges.Contains(edgeTuple))
								coedgeList.Add(faceKey);
						}
					}
				}
			}

			// Faces are removed only after the loop because the list cannot change while it is
			// being enumerated.
			foreach (IfcFace face in connectedFaceList)
				unconnectedFaces.Remove(face);

			return connectedFaceList;
		}

		/// <summary>
		/// The vertex and edge maps are local to one face set, so faces in different sets never
		/// share vertices or edges.
		/// </summary>
		TALLENEX.Shared.Geometry.SolidModel.Shell ConvertConnectedFaceSet(IfcConnectedFaceSet connectedFaceSet)
		{
			List<TALLENEX.Shared.Geometry.SolidModel.Face> faceList = new List<TALLENEX.Shared.Geometry.SolidModel.Face>();

			Dictionary<IfcCartesianPoint, TALLENEX.Shared.Geometry.SolidModel.Vertex> vertexMap = new Dictionary<IfcCartesianPoint, TALLENEX.Shared.Geometry.SolidModel.Vertex>();
			Dictionary<String, TALLENEX.Shared.Geometry.SolidModel.Edge> edgeMap = new Dictionary<String, TALLENEX.Shared.Geometry.SolidModel.Edge>();
			foreach (IfcFace ff in connectedFaceSet.CfsFaces)
			{
				TALLENEX.Shared.Geometry.SolidModel.Face mf = ConvertFace(ff, vertexMap, edgeMap);
				faceList.Add(mf);
			}

			TALLENEX.Shared.Geometry.SolidModel.Shell shell = new TALLENEX.Shared.Geometry.SolidModel.Shell(faceList.ToArray());

			return shell;
		}

		/// <summary>
		/// Only the outer shell of the brep is converted, as a single-shell lump.
		/// </summary>
		TALLENEX.Shared.Geometry.SolidModel.BrepSolid ConvertFacetedBrep(IfcFacetedBrep facetedBrep)
		{
			TALLENEX.Shared.Geometry.SolidModel.Shell shell = ConvertConnectedFaceSet(facetedBrep.Outer);
			if (shell != null)
			{
				TALLENEX.Shared.Geometry.SolidModel.Lump lump = new TALLENEX.Shared.Geometry.SolidModel.Lump(new TALLENEX.Shared.Geometry.SolidModel.Shell[] { shell });
				TALLENEX.Shared.Geometry.SolidModel.BrepSolid brepSolid = new TALLENEX.Shared.Geometry.SolidModel.BrepSolid(lump);
				return brepSolid;
			}

			return null;
		}

		/// <summary>
		/// Each connected face set becomes a shell, and all shells go into one lump. Null is
		/// returned when no shell was made.
		/// </summary>
		TALLENEX.Shared.Geometry.SolidModel.BrepSolid ConvertFaceBasedSurfaceModel(IfcFaceBasedSurfaceModel fbsm)
		{
			List<TALLENEX.Shared.Geometry.SolidModel.Shell> shellList = new List<TALLENEX.Shared.Geometry.SolidModel.Shell>();
			foreach (IfcConnectedFaceSet cfs in fbsm.FbsmFaces)
			{
				TALLENEX.Shared.Geometry.SolidModel.Shell shell = ConvertConnectedFaceSet(cfs);
				if (shell != null) shellList.Add(shell);
			}

			if (shellList.Count > 0)
			{
				TALLENEX.Shared.Geometry.SolidModel.Lump lump = new TALLENEX.Shared.Geometry.SolidModel.Lump(shellList.ToArray());
				TALLENEX.Shared.Geometry.SolidModel.BrepSolid brepSolid = new TALLENEX.Shared.Geometry.SolidModel.BrepSolid(lump);
				return brepSolid;
			}

			return null;
		}

		/// <summary>
		/// Turns composite curve segments into coedges that belong to no loop. A polyline segment
		/// becomes one edge per point pair, with fresh vertices. A segment with SameSense false is
		/// walked from its end: each edge keeps polyline order and its coedge is marked REVERSED.
		/// Trimmed curves come from ConvertTrimmedCurve. Other parent curves throw.
		/// </summary>
		List<TALLENEX.Shared.Geometry.SolidModel.Coedge> ConvertCompositeCurve(IfcCompositeCurve cc, Boolean connectEdges)
		{
			List<TALLENEX.Shared.Geometry.SolidModel.Coedge> coedgeList = new List<TALLENEX.Shared.Geometry.SolidModel.Coedge>();
			foreach (IfcCompositeCurveSegment cs in cc.Segments)
			{
				if (cs.ParentCurve is IfcPolyline)
				{
					IfcPolyline pl = cs.ParentCurve as IfcPolyline;
					if (cs.SameSense)
					{
						for (int i = 0; i < pl.Points.Length - 1; ++i)
						{
							TALLENEX.Shared.Geometry.SolidModel.Vertex v0 = new TALLENEX.Shared.Geometry.SolidModel.Vertex(ConvertCartesianPoint3(pl.Points[i]));
							TALLENEX.Shared.Geometry.SolidModel.Vertex v1 = new TALLENEX.Shared.Geometry.SolidModel.Vertex(ConvertCartesianPoint3(pl.Points[i + 1]));
							TALLENEX.Shared.Geometry.SolidModel.Edge e = new TALLENEX.Shared.Geometry.SolidModel.Edge(v0, v1);
							TALLENEX.Shared.Geometry.SolidModel.Coedge c = new TALLENEX.Shared.Geometry.SolidModel.Coedge(null, e, TALLENEX.Shared.Geometry.SolidModel.Coedge.Direction.FORWARD);
							coedgeList.Add(c);
						}
					}
					else
					{
						for (int i = pl.Points.Length - 1; i > 0; --i)
						{
							TALLENEX.Shared.Geometry.SolidModel.Vertex v0 = new TALLENEX.Shared.Geometry.SolidModel.Vertex(ConvertCartesianPoint3(pl.Points[i - 1]));
							TALLENEX.Shared.Geometry.SolidModel.Vertex v1 = new TALLENEX.Shared.Geometry.SolidModel.Vertex(ConvertCartesianPoint3(pl.Points[i]));
							TALLENEX.Shared.Geometry.SolidModel.Edge e = new TALLENEX.Shared.Geometry.SolidModel.Edge(v0, v1);
							TALLENEX.Shared.Geometry.SolidModel.Coedge c = new TALLENEX.Shared.Geometry.SolidModel.Coedge(null, e, TALLENEX.Shared.Geometry.SolidModel.Coedge.Direction.REVERSED);
							coedgeList.Add(c);
						}
					}
				}
				else if (cs.ParentCurve is IfcTrimmedCurve)
				{
					TALLENEX.Shared.Geometry.SolidModel.Edge e = ConvertTrimmedCurve(cs.ParentCurve as IfcTrimmedCurve);
					TALLENEX.Shared.Geometry.SolidModel.Coedge c = cs.SameSense ?
						new TALLENEX.Shared.Geometry.SolidModel.Coedge(null, e, TALLENEX.Shared.Geometry.SolidModel.Coedge.Direction.FORWARD) :
						new TALLENEX.Shared.Geometry.SolidModel.Coedge(null, e, TALLENEX.Shared.Geometry.SolidModel.Coedge.Direction.REVERSED);
					coedgeList.Add(c);
				}
				else throw new NotImplementedException();
			}

			// Joins each coedge to the next, including the last back to the first, so the curve
			// must be closed. Ends closer than 0.5 (squared distance under 0.25) in converted
			// units are merged: the next coedge's start, which is its edge's start or end
			// depending on direction, is pointed at the previous end vertex. For example, a gap of
			// 0.3 gives 0.09 and is merged; a gap of 0.6 gives 0.36 and throws.
			if (connectEdges)
			{
				for (Int32 i = 0; i < coedgeList.Count; ++i)
				{
					TALLENEX.Shared.Geometry.SolidModel.Coedge c0 = coedgeList[i];
					TALLENEX.Shared.Geometry.SolidModel.Coedge c1 = coedgeList[(i + 1) % coedgeList.Count];
					if ((c0.EndVertex.Position - c1.StartVertex.Position).LengthSquared() < 0.25)
					{
						if (c1.Orientation == TALLENEX.Shared.Geometry.SolidModel.Coedge.Direction.FORWARD)
							c1.Edge.StartVertex = c0.EndVertex;
						else
							c1.Edge.EndVertex = c0.EndVertex;
					}
					else
						throw new Exception("sequential curves not connected in composite curve");
				}
			}

			return coedgeList;
		}

		/// <summary>
		/// Returns the first value of the preferred kind: a point for CARTESIAN or a parameter for
		/// PARAMETER. With no match, or any other preference, the first value is returned, and an
		/// empty array throws.
		/// </summary>
		IfcTrimmingSelect GetTrimmingValue(IfcTrimmingPreference pref, IfcTrimmingSelect[] values)
		{
			if (pref == IfcTrimmingPreference.CARTESIAN)
			{
				for (Int32 i = 0; i < values.Length; ++i)
				{
					if (values[i] is IfcCartesianPoint)
						return values[i];
				}
			}
			else if (pref == IfcTrimmingPreference.PARAMETER)
			{
				for (Int32 i = 0; i < values.Length; ++i)
				{
					if (values[i] is IfcParameterValue)
						return values[i];
				}
			}

			return values[0];
		}

		/// <summary>
		/// Builds a planar profile face in the profile's own XY plane from any supported profile
		/// definition, recursing for derived and composite profiles. Each ProfileName is appended
		/// to mProfileDefName with no separator, so a composite of profiles A and B records "AB"
		/// for the element. A null definition or an unsupported kind throws.
		/// </summary>
		TALLENEX.Shared.Geometry.SolidModel.Face ConvertProfileDef(IfcProfileDef pd)
		{
			if (pd == null) throw new NullReferenceException("missing profile definition in swept area solid");

			if (pd.ProfileName != null)
				mProfileDefName += pd.ProfileName.Value.Value;

			TALLENEX.Shared.Geometry.SolidModel.Face face = null;
			if (pd is IfcParameterizedProfileDef)
			{
				// The Construct helpers build parameterized profiles from their converted
				// dimensions, and the face is then moved by the profile's Position placement.
				IfcParameterizedProfileDef ppd = pd as IfcParameterizedProfileDef;
				if (ppd is IfcRectangleHollowProfileDef)
				{
					IfcRectangleHollowProfileDef rhpd = ppd as IfcRectangleHollowProfileDef;
					Double innerFilletRadius = 0;
					if (rhpd.InnerFilletRadius.HasValue)
						innerFilletRadius = ConvertLengthMeasure(rhpd.InnerFilletRadius.Value.Value);
					Double outerFilletRadius = 0;
					if (rhpd.OuterFilletRadius.HasValue)
						outerFilletRadius = ConvertLengthMeasure(rhpd.OuterFilletRadius.Value.Value);

					TALLENEX.Shared.Geometry.SolidModel.Construct.MakeRectangleHollowFace(
						ConvertLengthMeasure(rhpd.XDim.Value), ConvertLengthMeasure(rhpd.YDim.Value),
						ConvertLengthMeasure(rhpd.WallThickness.Value),
						innerFilletRadius, outerFilletRadius,
						out face);
				}
				else if (ppd is IfcRectangleProfileDef)
				{
					IfcRectangleProfileDef rpd = ppd as IfcRectangleProfileDef;
					TALLENEX.Shared.Geometry.SolidModel.Construct.MakeRectangleFace(ConvertLengthMeasure(rpd.XDim.Value), ConvertLengthMeasure(rpd.YDim.Value), out face);
				}
				else if (ppd is IfcCircleHollowProfileDef)
				{
					IfcCircleHollowProfileDef chpd = ppd as IfcCircleHollowProfileDef;
					TALLENEX.Shared.Geometry.SolidModel.Construct.MakeCircleHollowFace(ConvertLengthMeasure(chpd.Radius.Value), ConvertLengthMeasure(chpd.WallThickness.Value), out face);
				}
				else if (ppd is IfcCircleProfileDef)
				{
					IfcCircleProfileDef cpd = ppd as IfcCircleProfileDef;
					TALLENEX.Shared.Geometry.SolidModel.Construct.MakeCircleFace(ConvertLengthMeasure(cpd.Radius.Value), out face);
				}
				else if (ppd is IfcIShapeProfileDef)
				{
					IfcIShapeProfileDef ipd = ppd as IfcIShapeProfileDef;
					Double ipdFilletRadius = 0;
					if (ipd.FilletRadius != null)
						ipdFilletRadius = ConvertLengthMeasure(ipd.FilletRadius.Value.Value);
					Double ipdFlangeEdgeRadius = 0;
					if (ipd.FlangeEdgeRadius != null)
						ipdFlangeEdgeRadius = ConvertLengthMeasure(ipd.FlangeEdgeRadius.Value.Value);
					Double ipdFlangeSlope = 0;
					if (ipd.FlangeSlope != null)
					{
						// Slopes are in the project's angle unit. The factor turns them into
						// degrees, π/180 turns those into radians, and the tangent is passed on.
						// For example, 5 in a degree file gives tan(5°) ≈ 0.0875, and 0.0873 in a
						// radian file gives about the same after × 57.2958.
						Double radians = ipd.FlangeSlope.Value.Value * mPlaneAngleFactor * Math.PI / 180.0;
						// In 2D. Therefore the tan should be z/x
						ipdFlangeSlope = Math.Tan(radians);
					}
					TALLENEX.Shared.Geometry.SolidModel.Construct.MakeIShapeFace(
						ConvertLengthMeasure(ipd.OverallDepth.Value),
						ConvertLengthMeasure(ipd.OverallWidth.Value),
						ConvertLengthMeasure(ipd.FlangeThickness.Value),
						ConvertLengthMeasure(ipd.WebThickness.Value),
						ipdFilletRadius,
						ipdFlangeEdgeRadius,
						ipdFlangeSlope,
						out face);
				}
				else if (ppd is IfcEllipseProfileDef)
				{
					throw new NotImplementedException(String.Format("Not yet implemented {0} in ConvertProfileDef", ppd.GetType().Name));
				}
				else if (ppd is IfcTShapeProfileDef)
				{
					IfcTShapeProfileDef tsp = ppd as IfcTShapeProfileDef;
					Double tspFilletRadius = 0;
					Double tspFlangeEdgeRadius = 0;
					Double tspWebEdgeRadius = 0;
					Double tspWebSlope = 0;
					Double tspFlangeSlope = 0;

					if (tsp.FilletRadius != null)
						tspFilletRadius = ConvertLengthMeasure(tsp.FilletRadius.Value.Value);
					if (tsp.FlangeEdgeRadius != null)
						tspFlangeEdgeRadius = ConvertLengthMeasure(tsp.FlangeEdgeRadius.Value.Value);
					if (tsp.WebEdgeRadius != null)
						tspWebEdgeRadius = ConvertLengthMeasure(tsp.WebEdgeRadius.Value.Value);
					if (tsp.WebSlope != null)
						tspWebSlope = Math.Tan(tsp.WebSlope.Value.Value * mPlaneAngleFactor * Math.PI / 180.0);
					if (tsp.FlangeSlope != null)
						tspFlangeSlope = Math.Tan(tsp.FlangeSlope.Value.Value * mPlaneAngleFactor * Math.PI / 180.0);
					TALLENEX.Shared.Geometry.SolidModel.Construct.MakeTShapeFace(ConvertLengthMeasure(tsp.Depth.Value), ConvertLengthMeasure(tsp.FlangeWidth.Value),
						ConvertLengthMeasure(tsp.WebThickness.Value), ConvertLengthMeasure(tsp.FlangeThickness.Value),
						tspFilletRadius, tspFlangeEdgeRadius, tspWebEdgeRadius, tspWebSlope, tspFlangeSlope, out face);
				}
				else if (ppd is IfcLShapeProfileDef)
				{
					IfcLShapeProfileDef lpd = ppd as IfcLShapeProfileDef;
					Double lpdFilletRadius = 0;
					Double lpdEdgeRadius = 0;
					Double lpdLegSlope = 0;

					if (lpd.FilletRadius != null)
						lpdFilletRadius = ConvertLengthMeasure(lpd.FilletRadius.Value.Value);
					if (lpd.EdgeRadius != null)
						lpdEdgeRadius = ConvertLengthMeasure(lpd.EdgeRadius.Value.Value);
					if (lpd.LegSlope != null)
						lpdLegSlope = Math.Tan(lpd.LegSlope.Value.Value * mPlaneAngleFactor * Math.PI / 180.0);
					// A missing leg width means equal legs, so the depth is used for both.
					TALLENEX.Shared.Geometry.SolidModel.Construct.MakeLShapeFace(ConvertLengthMeasure(lpd.Depth.Value), ConvertLengthMeasure(lpd.Width.HasValue ? lpd.Width.Value.Value : lpd.Depth.Value),
						ConvertLengthMeasure(lpd.Thickness.Value), lpdFilletRadius, lpdEdgeRadius, lpdLegSlope, out face);
				}
				else if (ppd is IfcUShapeProfileDef)
				{
					IfcUShapeProfileDef upd = ppd as IfcUShapeProfileDef;
					Double updFilletRadius = 0;
					Double updEdgeRadius = 0;
					Double updFlangeSlope = 0;
					if (upd.FilletRadius != null)
						updFilletRadius = ConvertLengthMeasure(upd.FilletRadius.Value.Value);
					if (upd.EdgeRadius != null)
						updEdgeRadius = ConvertLengthMeasure(upd.EdgeRadius.Value.Value);
					if (upd.FlangeSlope != null)
						updFlangeSlope = Math.Tan(upd.FlangeSlope.Value.Value * mPlaneAngleFactor * Math.PI / 180.0);
					TALLENEX.Shared.Geometry.SolidModel.Construct.MakeUShapeFace(ConvertLengthMeasure(upd.Depth.Value), ConvertLengthMeasure(upd.FlangeWidth.Value),
						ConvertLengthMeasure(upd.WebThickness.Value), ConvertLengthMeasure(upd.FlangeThickness.Value), updFilletRadius, updEdgeRadius, updFlangeSlope, out face);
				}

				TALLENEX.Shared.Geometry.CoordinateSystem cs = ConvertAxis2Placement(ppd.Position);
				TALLENEX.Shared.Geometry.SolidModel.Transform.LocalToGlobal(face, cs);
			}
			else if (pd is IfcArbitraryClosedProfileDef)
			{
				// ConvertCurveToLoop makes a polyline outer curve counterclockwise and polyline
				// inner curves clockwise. The face lies on the plane z = 0 with a +Z normal.
				IfcArbitraryClosedProfileDef acpd = pd as IfcArbitraryClosedProfileDef;
				TALLENEX.Shared.Geometry.SolidModel.Loop outerLoop = ConvertCurveToLoop(acpd.OuterCurve, true);
				if (acpd is IfcArbitraryProfileDefWithVoids)
				{
					IfcArbitraryProfileDefWithVoids acpdv = acpd as IfcArbitraryProfileDefWithVoids;
					List<TALLENEX.Shared.Geometry.SolidModel.Loop> loopList = new List<TALLENEX.Shared.Geometry.SolidModel.Loop>();
					loopList.Add(outerLoop);
					foreach (IfcCurve curve in acpdv.InnerCurves)
					{
						TALLENEX.Shared.Geometry.SolidModel.Loop innerLoop = ConvertCurveToLoop(curve, false);
						loopList.Add(innerLoop);
					}
					face = new TALLENEX.Shared.Geometry.SolidModel.Face(
						new TALLENEX.Shared.Geometry.SolidModel.Plane(TALLENEX.Shared.Geometry.Vector3.Zero, TALLENEX.Shared.Geometry.Vector3.ZAxis),
						loopList.ToArray());
				}
				else
				{
					face = new TALLENEX.Shared.Geometry.SolidModel.Face(
						new TALLENEX.Shared.Geometry.SolidModel.Plane(TALLENEX.Shared.Geometry.Vector3.Zero, TALLENEX.Shared.Geometry.Vector3.ZAxis),
						new TALLENEX.Shared.Geometry.SolidModel.Loop[] { outerLoop });
				}
			}
			else if (pd is IfcCenterLineProfileDef)
			{
				IfcCenterLineProfileDef clpd = pd as IfcCenterLineProfileDef;
				if (clpd.Curve is IfcPolyline)
				{
					TALLENEX.Shared.Geometry.Vector2[] vectors = ConvertPolyline(clpd.Curve as IfcPolyline);
					TALLENEX.Shared.Geometry.SolidModel.Loop loop = null;
					// A centre-line profile is thickened around the polyline by the converted
					// thickness to form a single closed loop.
					TALLENEX.Shared.Geometry.SolidModel.Construct.MakeThickPolylineLoop(vectors, ConvertLengthMeasure(clpd.Thickness.Value), out loop);
					face = new TALLENEX.Shared.Geometry.SolidModel.Face(
						new TALLENEX.Shared.Geometry.SolidModel.Plane(TALLENEX.Shared.Geometry.Vector3.Zero, TALLENEX.Shared.Geometry.Vector3.ZAxis),
						new TALLENEX.Shared.Geometry.SolidModel.Loop[] { loop });
				}
				else
				{
					String msg = String.Format("Not yet implemented {0} curve for IfcCenterLineProfileDef in ConvertProfileDef", clpd.Curve.GetType().Name);
					throw new NotImplementedException(msg);
				}
			}
			else if (pd is IfcDerivedProfileDef)
			{
				// The parent profile is converted first, then transformed by the operator's
				// matrix, which can rotate it, scale it uniformly and translate it.
				IfcDerivedProfileDef dp = pd as IfcDerivedProfileDef;
				face = ConvertProfileDef(dp.ParentProfile);
				TALLENEX.Shared.Geometry.Matrix4 m = ConvertCartesianTransformationOperator(dp.Operator);
				face.Transform(m);
			}
			else if (pd is IfcCompositeProfileDef)
			{
				// Loops from all member profiles are merged into one face on z = 0; each member's
				// own outer and inner loops are kept as they were built.
				IfcCompositeProfileDef cpd = pd as IfcCompositeProfileDef;
				List<TALLENEX.Shared.Geometry.SolidModel.Loop> loopList = new List<TALLENEX.Shared.Geometry.SolidModel.Loop>();
				foreach (IfcProfileDef profDef in cpd.Profiles)
				{
					TALLENEX.Shared.Geometry.SolidModel.Face f = ConvertProfileDef(profDef);
					loopList.AddRange(f.LoopList);
				}
				face = new TALLENEX.Shared.Geometry.SolidModel.Face(
					new TALLENEX.Shared.Geometry.SolidModel.Plane(TALLENEX.Shared.Geometry.Vector3.Zero, TALLENEX.Shared.Geometry.Vector3.ZAxis),
					loopList.ToArray());
			}
			else
			{
				String msg = String.Format("Not yet implemented {0} in ConvertProfileDef", pd.GetType().Name);
				throw new NotImplementedException(msg);
			}
			return face;
		}

		/// <summary>
		/// Polyline points are converted to 2D and reversed where needed, so an outer loop runs
		/// counterclockwise and an inner loop clockwise as Functions.IsClockwise judges. Composite
		/// curves are joined into a closed loop but not re-oriented. Other curve kinds throw.
		/// </summary>
		TALLENEX.Shared.Geometry.SolidModel.Loop ConvertCurveToLoop(IfcCurve curve, Boolean isOuter)
		{
			TALLENEX.Shared.Geometry.SolidModel.Loop loop = null;
			if (curve is IfcPolyline)
			{
				IfcPolyline p = curve as IfcPolyline;
				TALLENEX.Shared.Geometry.Vector2[] vectors = new TALLENEX.Shared.Geometry.Vector2[p.Points.Length];
				for (Int32 i = 0; i < p.Points.Length; ++i)
				{
					vectors[i] = ConvertCartesianPoint2(p.Points[i]);
				}
				if (isOuter && Functions.IsClockwise(vectors))
				{
					vectors = vectors.Reverse().ToArray();
				}
				else if (!isOuter && !Functions.IsClockwise(vectors))
				{
					vectors = vectors.Reverse().ToArray();
				}
				TALLENEX.Shared.Geometry.SolidModel.Construct.MakePolygonLoop(vectors, out loop);
			}
			else if (curve is IfcCompositeCurve)
			{
				List<TALLENEX.Shared.Geometry.SolidModel.Coedge> coedgeList = ConvertCompositeCurve(curve as IfcCompositeCurve, true);
				loop = new TALLENEX.Shared.Geometry.SolidModel.Loop(coedgeList.ToArray());
			}
			else
			{
				throw new NotImplementedException();
			}
			return loop;
		}

		/// <summary>
		/// The profile face is swept along the extrusion direction scaled to the converted depth,
		/// then the solid is moved by Position. For example, a depth of 3 in a metre file with
		/// direction (0,0,1) sweeps by (0,0,3000). A null profile face gives a null result.
		/// </summary>
		TALLENEX.Shared.Geometry.SolidModel.BrepSolid ConvertExtrudedAreaSolid(IfcExtrudedAreaSolid eas)
		{
			TALLENEX.Shared.Geometry.SolidModel.BrepSolid brepSolid = null;
			TALLENEX.Shared.Geometry.SolidModel.Face profileFace = ConvertProfileDef(eas.SweptArea);
			if (profileFace != null)
			{
				TALLENEX.Shared.Geometry.CoordinateSystem cs = ConvertAxis2Placement(eas.Position);
				TALLENEX.Shared.Geometry.Vector3 v = ConvertDirection(eas.ExtrudedDirection);
				TALLENEX.Shared.Geometry.Vector3 dir = ConvertLengthMeasure(eas.Depth.Value) * v;
				TALLENEX.Shared.Geometry.SolidModel.Sweep.SweepFace(profileFace, dir, out brepSolid);
				brepSolid.TransformLocalToGlobal(cs);
			}
			return brepSolid;
		}

		/// <summary>
		/// Builds a 4×4 transform with three parts. The rotation comes from Axis1, Axis2 and their
		/// product, or is the identity when either axis is missing. The scale is uniform and used
		/// as given, or 1 when absent. LocalOrigin, in converted length units, gives the
		/// translation.
		/// </summary>
		TALLENEX.Shared.Geometry.Matrix4 ConvertCartesianTransformationOperator(IfcCartesianTransformationOperator cto)
		{
			TALLENEX.Shared.Geometry.Matrix3 rot = TALLENEX.Shared.Geometry.Matrix3.Identity;
			if ((cto.Axis1 != null) && cto.Axis2 != null)
			{
				TALLENEX.Shared.Geometry.Vector3 v0 = ConvertDirection(cto.Axis1);
				TALLENEX.Shared.Geometry.Vector3 v1 = ConvertDirection(cto.Axis2);
				TALLENEX.Shared.Geometry.Vector3 v2 = v0 * v1;
				rot = TALLENEX.Shared.Geometry.Matrix3.AxesRotation(v0, v1, v2);
			}

			Double s = 1D;
			if (cto.Scale.HasValue) s = cto.Scale.Value;

			TALLENEX.Shared.Geometry.Vector3 trans = ConvertCartesianPoint3(cto.LocalOrigin);

			TALLENEX.Shared.Geometry.Matrix4 m = TALLENEX.Shared.Geometry.Matrix4.ComposeMatrix(rot, new Vector3(s, s, s), trans);
			return m;
		}

		/// <summary>
		/// The mapped representation is converted through ConvertRepresentation, which also appends
		/// its item types to mRepresentationType. The solid is then expressed relative to
		/// MappingOrigin and placed by the MappingTarget operator. A missing mapped representation
		/// gives null.
		/// </summary>
		TALLENEX.Shared.Geometry.SolidModel.BrepSolid ConvertMappedItem(IfcMappedItem mappedItem)
		{
			TALLENEX.Shared.Geometry.SolidModel.BrepSolid brepSolid = null;
			if (mappedItem.MappingSource.MappedRepresentation != null)
			{
				TALLENEX.Shared.Geometry.CoordinateSystem cs = ConvertAxis2Placement(mappedItem.MappingSource.MappingOrigin);
				TALLENEX.Shared.Geometry.Matrix4 m = ConvertCartesianTransformationOperator(mappedItem.MappingTarget);
				brepSolid = ConvertRepresentation(mappedItem.MappingSource.MappedRepresentation);
				brepSolid.TransformGlobalToLocal(cs);
				brepSolid.Transform(m);
			}
			return brepSolid;
		}

		/// <summary>
		/// The profile is revolved about the axis line given in the profile's coordinates.
		/// mPlaneAngleFactor converts the angle to degrees, so π/2 radians becomes 90. The result
		/// is then moved by Position.
		/// </summary>
		TALLENEX.Shared.Geometry.SolidModel.BrepSolid ConvertRevolvedAreaSolid(IfcRevolvedAreaSolid ras)
		{
			TALLENEX.Shared.Geometry.SolidModel.BrepSolid brepSolid = null;
			TALLENEX.Shared.Geometry.SolidModel.Face profileFace = ConvertProfileDef(ras.SweptArea);
			TALLENEX.Shared.Geometry.Vector3 orig = ConvertCartesianPoint3(ras.Axis.Location as IfcCartesianPoint);
			TALLENEX.Shared.Geometry.Vector3 axis = ConvertDirection(ras.Axis.Axis);
			TALLENEX.Shared.Geometry.SolidModel.Sweep.RevolveFace(profileFace, orig, axis, mPlaneAngleFactor * ras.Angle.Value, out brepSolid);
			TALLENEX.Shared.Geometry.CoordinateSystem cs = ConvertAxis2Placement(ras.Position);
			brepSolid.TransformLocalToGlobal(cs);
			return brepSolid;
		}

		/// <summary>
		/// The operand's colour is recorded before conversion, so it becomes the element colour
		/// unless a later lookup overrides it. Half-space operands give null.
		/// </summary>
		TALLENEX.Shared.Geometry.SolidModel.BrepSolid ConvertBooleanOperand(IfcBooleanOperand bo)
		{
			if (bo is IfcRepresentationItem)
			{
				IfcRepresentationItem ri = bo as IfcRepresentationItem;
				Color c;
				if (mRepItemColorMap.TryGetValue(ri, out c))
				{
					mCurrentColor = c;
				}
			}

			if (bo is IfcFacetedBrep)
			{
				return ConvertFacetedBrep(bo as IfcFacetedBrep);
			}
			else if (bo is IfcExtrudedAreaSolid)
			{
				return ConvertExtrudedAreaSolid(bo as IfcExtrudedAreaSolid);
			}
			else if (bo is IfcBooleanResult)
			{
				return ConvertBooleanResult(bo as IfcBooleanResult);
			}
			else if (bo is IfcSurfaceCurveSweptAreaSolid)
			{
				return ConvertSurfaceCurveSweptAreaSolid(bo as IfcSurfaceCurveSweptAreaSolid);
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
				String msg = String.Format("Not yet implemented {0} in ConvertBooleanOperand", bo.GetType().Name);
				throw new NotImplementedException(msg);
			}
		}

		/// <summary>
		/// The returned solid is the converted first operand. Converting the second operand still
		/// runs its colour lookup and its type checks, which can throw.
		/// </summary>
		TALLENEX.Shared.Geometry.SolidModel.BrepSolid ConvertBooleanResult(IfcBooleanResult br)
		{
			TALLENEX.Shared.Geometry.SolidModel.BrepSolid solidA = ConvertBooleanOperand(br.FirstOperand);
			TALLENEX.Shared.Geometry.SolidModel.BrepSolid solidB = ConvertBooleanOperand(br.SecondOperand);
			return solidA;
		}

		/// <summary>
		/// Builds coedges for a sweep path without joining them into a loop. A composite curve gets
		/// no end merging, and a trimmed curve becomes one forward coedge. A polyline becomes one
		/// edge per point pair, with fresh vertices for each pair.
		/// </summary>
		List<TALLENEX.Shared.Geometry.SolidModel.Coedge> ConvertCurveToCoedgeList(IfcCurve c)
		{
			List<TALLENEX.Shared.Geometry.SolidModel.Coedge> coedgeList = null;
			if (c is IfcCompositeCurve)
			{
				coedgeList = ConvertCompositeCurve(c as IfcCompositeCurve, false);
			}
			else if (c is IfcTrimmedCurve)
			{
				coedgeList = new List<TALLENEX.Shared.Geometry.SolidModel.Coedge>();
				TALLENEX.Shared.Geometry.SolidModel.Edge e = ConvertTrimmedCurve(c as IfcTrimmedCurve);
				coedgeList.Add(new TALLENEX.Shared.Geometry.SolidModel.Coedge(null, e, TALLENEX.Shared.Geometry.SolidModel.Coedge.Direction.FORWARD));
			}
			else if (c is IfcPolyline)
			{
				coedgeList = new List<TALLENEX.Shared.Geometry.SolidModel.Coedge>();
				IfcPolyline pl = c as IfcPolyline;
				for (int i = 0; i < pl.Points.Length - 1; ++i)
				{
					TALLENEX.Shared.Geometry.SolidModel.Vertex v0 = new TALLENEX.Shared.Geometry.SolidModel.Vertex(ConvertCartesianPoint3(pl.Points[i]));
					TALLENEX.Shared.Geometry.SolidModel.Vertex v1 = new TALLENEX.Shared.Geometry.SolidModel.Vertex(ConvertCartesianPoint3(pl.Points[i + 1]));
					TALLENEX.Shared.Geometry.SolidModel.Edge e = new TALLENEX.Shared.Geometry.SolidModel.Edge(v0, v1);
					TALLENEX.Shared.Geometry.SolidModel.Coedge co = new TALLENEX.Shared.Geometry.SolidModel.Coedge(null, e, TALLENEX.Shared.Geometry.SolidModel.Coedge.Direction.FORWARD);
					coedgeList.Add(co);
				}
			}
			else
			{
				String msg = String.Format("Not yet implemented {0} in ConvertCurveToCoedgeList", c.GetType().Name);
				throw new NotImplementedException(msg);
			}

			return coedgeList;
		}

		TALLENEX.Shared.Geometry.Vector2[] ConvertPolyline(IfcPolyline p)
		{
			TALLENEX.Shared.Geometry.Vector2[] vArray = new TALLENEX.Shared.Geometry.Vector2[p.Points.Length];
			for (int i = 0; i < p.Points.Length; ++i)
			{
				vArray[i] = ConvertCartesianPoint2(p.Points[i]);
			}

			return vArray;
		}

		/// <summary>
		/// A circular face of the disk radius is swept along the directrix coedges.
		/// </summary>
		TALLENEX.Shared.Geometry.SolidModel.BrepSolid ConvertSweptDiskSolid(IfcSweptDiskSolid sds)
		{
			TALLENEX.Shared.Geometry.SolidModel.BrepSolid brepSolid = null;
			List<TALLENEX.Shared.Geometry.SolidModel.Coedge> coedgeArray = ConvertCurveToCoedgeList(sds.Directrix);
			TALLENEX.Shared.Geometry.SolidModel.Face face = null;
			TALLENEX.Shared.Geometry.SolidModel.Construct.MakeCircleFace(ConvertLengthMeasure(sds.Radius.Value), out face);
			TALLENEX.Shared.Geometry.SolidModel.Sweep.SweepAlongPaths(face, coedgeArray, out brepSolid);
			return brepSolid;
		}

		TALLENEX.Shared.Geometry.CoordinateSystem ConvertPlaneToCoordinateSystem(IfcPlane p)
		{
			return ConvertAxis2Placement(p.Position);
		}

		/// <summary>
		/// Only a planar reference surface with a polyline or trimmed-curve directrix is supported;
		/// other kinds throw. Polyline points become a chain of edges in which neighbouring edges
		/// share a vertex. The swept solid is moved by Position when one is given.
		/// </summary>
		TALLENEX.Shared.Geometry.SolidModel.BrepSolid ConvertSurfaceCurveSweptAreaSolid(IfcSurfaceCurveSweptAreaSolid scsas)
		{
			TALLENEX.Shared.Geometry.SolidModel.BrepSolid brepSolid = null;
			TALLENEX.Shared.Geometry.SolidModel.Face profileFace = ConvertProfileDef(scsas.SweptArea);
			List<TALLENEX.Shared.Geometry.SolidModel.Coedge> coedgeArray = null;
			if (scsas.ReferenceSurface is IfcPlane)
			{
				TALLENEX.Shared.Geometry.CoordinateSystem planeCS = ConvertPlaneToCoordinateSystem(scsas.ReferenceSurface as IfcPlane);
				if (scsas.Directrix is IfcPolyline)
				{
					IfcCartesianPoint[] pts = (scsas.Directrix as IfcPolyline).Points;
					coedgeArray = new List<TALLENEX.Shared.Geometry.SolidModel.Coedge>();
					TALLENEX.Shared.Geometry.SolidModel.Vertex v0 = null;
					for (Int32 i = 0; i < pts.Length; ++i)
					{
						TALLENEX.Shared.Geometry.Vector3 orig = ConvertCartesianPoint3(pts[i]);
						TALLENEX.Shared.Geometry.SolidModel.Vertex v1 = new TALLENEX.Shared.Geometry.SolidModel.Vertex(orig);
						if (v0 != null)
						{
							TALLENEX.Shared.Geometry.SolidModel.Edge planeLineEdge = new TALLENEX.Shared.Geometry.SolidModel.Edge(v0, v1);
							coedgeArray.Add(new TALLENEX.Shared.Geometry.SolidModel.Coedge(null, planeLineEdge, TALLENEX.Shared.Geometry.SolidModel.Coedge.Direction.FORWARD));
						}
						v0 = v1;
					}

					TALLENEX.Shared.Geometry.SolidModel.Sweep.SweepAlongPaths(profileFace, coedgeArray, out brepSolid);
				}
				else if (scsas.Directrix is IfcTrimmedCurve)
				{
					TALLENEX.Shared.Geometry.SolidModel.Edge planeLineEdge = ConvertTrimmedCurve(scsas.Directrix as IfcTrimmedCurve);
					TALLENEX.Shared.Geometry.SolidModel.Coedge planeLineCoedge = new TALLENEX.Shared.Geometry.SolidModel.Coedge(null, planeLineEdge, TALLENEX.Shared.Geometry.SolidModel.Coedge.Direction.FORWARD);
					coedgeArray = new List<TALLENEX.Shared.Geometry.SolidModel.Coedge>();
					coedgeArray.Add(planeLineCoedge);
					TALLENEX.Shared.Geometry.SolidModel.Sweep.SweepAlongPaths(profileFace, coedgeArray, out brepSolid);
				}
				else
				{
					String msg = String.Format("Not yet implemented {0} in ConvertSurfaceCurveSweptAreaSolid", scsas.Directrix.GetType().Name);
					throw new NotImplementedException(msg);
				}
			}
			else
			{
				String msg = String.Format("Not yet implemented {0} in ConvertSurfaceCurveSweptAreaSolid", scsas.ReferenceSurface.GetType().Name);
				throw new NotImplementedException(msg);
			}
			if (scsas.Position != null) brepSolid.TransformLocalToGlobal(ConvertAxis2Placement(scsas.Position));
			return brepSolid;
		}

		/// <summary>
		/// Converts one representation item and appends its type name, with a trailing dot, to
		/// mRepresentationType. Nested conversions append first, so a mapped item wrapping an
		/// extrusion gives "IfcExtrudedAreaSolid.IfcMappedItem.". The item's colour is looked up
		/// after conversion, so it overrides any colour set by its boolean operands.
		/// </summary>
		TALLENEX.Shared.Geometry.SolidModel.BrepSolid ConvertRepresentationItem(IfcRepresentationItem ri)
		{
			TALLENEX.Shared.Geometry.SolidModel.BrepSolid brepSolid = null;
			if (ri is IfcFacetedBrep)
			{
				brepSolid = ConvertFacetedBrep(ri as IfcFacetedBrep);
				mRepresentationType += "IfcFacetedBrep.";
			}
			else if (ri is IfcFaceBasedSurfaceModel)
			{
				brepSolid = ConvertFaceBasedSurfaceModel(ri as IfcFaceBasedSurfaceModel);
				mRepresentationType += "IfcFaceBasedSurfaceModel.";
			}
			else if (ri is IfcShellBasedSurfaceModel)
			{
				brepSolid = ConvertShellBasedSurfaceModel(ri as IfcShellBasedSurfaceModel);
				mRepresentationType += "IfcShellBasedSurfaceModel.";
			}
			else if (ri is IfcExtrudedAreaSolid)
			{
				brepSolid = ConvertExtrudedAreaSolid(ri as IfcExtrudedAreaSolid);
				mRepresentationType += "IfcExtrudedAreaSolid.";
			}
			else if (ri is IfcMappedItem)
			{
				brepSolid = ConvertMappedItem(ri as IfcMappedItem);
				mRepresentationType += "IfcMappedItem.";
			}
			else if (ri is IfcRevolvedAreaSolid)
			{
				brepSolid = ConvertRevolvedAreaSolid(ri as IfcRevolvedAreaSolid);
				mRepresentationType += "IfcRevolvedAreaSolid.";
			}
			else if (ri is IfcBooleanResult)
			{
				brepSolid = ConvertBooleanResult(ri as IfcBooleanResult);
				mRepresentationType += "IfcBooleanResult.";
			}
			else if (ri is IfcSweptDiskSolid)
			{
				brepSolid = ConvertSweptDiskSolid(ri as IfcSweptDiskSolid);
				mRepresentationType += "IfcSweptDiskSolid.";
			}
			else if (ri is IfcSurfaceCurveSweptAreaSolid)
			{
				brepSolid = ConvertSurfaceCurveSweptAreaSolid(ri as IfcSurfaceCurveSweptAreaSolid);
				mRepresentationType += "IfcSurfaceCurveSweptAreaSolid.";
			}
			else
			{
				String msg = String.Format("Not yet implemented {0} in ConvertRepresentationItem", ri.GetType().Name);
				throw new NotImplementedException(msg);
			}

			Color c;
			if (mRepItemColorMap.TryGetValue(ri, out c))
			{
				mCurrentColor = c;
			}

			return brepSolid;
		}

		/// <summary>
		/// Every item is converted, and those giving null are dropped. When several remain, their
		/// lumps are moved into the first solid so the element has one body. No solids gives null.
		/// </summary>
		TALLENEX.Shared.Geometry.SolidModel.BrepSolid ConvertRepresentation(IfcRepresentation r)
		{
			List<TALLENEX.Shared.Geometry.SolidModel.BrepSolid> brepList = new List<TALLENEX.Shared.Geometry.SolidModel.BrepSolid>();
			foreach (IfcRepresentationItem ri in r.Items)
			{
				TALLENEX.Shared.Geometry.SolidModel.BrepSolid brepRep = ConvertRepresentationItem(ri);
				if (brepRep != null)
				{
					brepList.Add(brepRep);
				}
			}

			TALLENEX.Shared.Geometry.SolidModel.BrepSolid returnSolid = null;
			if (brepList.Count == 1) returnSolid = brepList[0];
			else if (brepList.Count > 1)
			{
				returnSolid = brepList[0];
				for (Int32 i = 1; i < brepList.Count; ++i)
					returnSolid.MoveLumps(brepList[i]);
			}

			return returnSolid;
		}

		/// <summary>
		/// Scores each representation by its best item: extrusions 12, faceted breps 10, surface
		/// models 9, revolutions and swept disks 7, booleans 6, mapped items 5, surface-curve
		/// sweeps 4, geometric sets 3, polylines 2, and anything else 0. The highest score wins,
		/// and ties keep the earlier one. For example, a representation holding a brep and a
		/// polyline scores 10 and beats one holding only a mapped item at 5. With no
		/// representations the result is null.
		/// </summary>
		IfcRepresentation ChooseRepresentation(IfcProductRepresentation pr)
		{
			IfcRepresentation bestRep = null;
			Int32 bestScore = -1;
			for (Int32 j = 0; j < pr.Representations.Length; ++j)
			{
				Int32 repScore = 0;
				for (Int32 i = 0; i < pr.Representations[j].Items.Length; ++i)
				{
					IfcRepresentationItem ri = pr.Representations[j].Items[i];
					Int32 itemScore = 0;
					if (ri is IfcExtrudedAreaSolid) itemScore = 12;
					else if (ri is IfcFacetedBrep) itemScore = 10;
					else if (ri is IfcShellBasedSurfaceModel) itemScore = 9;
					else if (ri is IfcFaceBasedSurfaceModel) itemScore = 9;
					else if (ri is IfcRevolvedAreaSolid) itemScore = 7;
					else if (ri is IfcSweptDiskSolid) itemScore = 7;
					else if (ri is IfcBooleanResult) itemScore = 6;
					else if (ri is IfcMappedItem) itemScore = 5;
					else if (ri is IfcSurfaceCurveSweptAreaSolid) itemScore = 4;
					else if (ri is IfcGeometricSet) itemScore = 3;
					else if (ri is IfcPolyline) itemScore = 2;
					repScore = Math.Max(repScore, itemScore);
				}
				if (repScore > bestScore)
				{
					bestScore = repScore;
					bestRep = pr.Representations[j];
				}
			}
			return bestRep;
		}

		#endregion
		/// <summary>
		/// Converts one non-assembly element into an Entity with a body, placement, attributes and
		/// colour, using the per-element fields reset by ConvertIfcList. It returns null both for
		/// excluded fasteners and for assemblies without representation; the latter are registered
		/// as Assemblies instead.
		/// </summary>
		private Entity ConvertElement(IfcElement element, Boolean elementIsAssembly)
		{
			// Fasteners that are not mechanical fasteners count as welds, and mechanical fasteners
			// count as bolts.
			if ((element is IfcFastener && !(element is IfcMechanicalFastener) && mExcludeWelds)
				|| (element is IfcFastener && element is IfcMechanicalFastener && mExcludeBolts))
				return null;

			Entity e = null;
			// An aggregating element without its own geometry becomes an Assembly in mAssemblyMap,
			// so the aggregation pass can attach its children. mRepresentationType is still empty
			// at this point.
			if (element.Representation == null & elementIsAssembly)
			{
				Assembly asm = new Assembly(mModel);
				asm.SetAttribute("EntityNumber", element.Number);
				asm.SetAttribute("RepresentationType", mRepresentationType);
				asm.SetAttribute("ElementType", element.GetType().Name);
				asm.SetAttribute("GlobalId", element.GlobalId.Value);
				asm.InstanceID = ToGuid(element.GlobalId.Value).ToString();
				if (element.ObjectType.HasValue) asm.SetAttribute("ObjectType", element.ObjectType.Value.Value);
				if (element.Name.HasValue) asm.SetAttribute("Name", element.Name.Value.Value);
				if (element.Description.HasValue) asm.SetAttribute("Description", element.Description.Value.Value);
				if (element.Tag.HasValue) asm.SetAttribute("Tag", element.Tag.Value.Value);
				mModel.AddAssembly(asm);
				mAssemblyMap.Add(element, asm);
				return null;
			}
			if (element.Representation == null)
			{
				throw new Exception("element has no product representation");
			}
			TALLENEX.Shared.Geometry.CoordinateSystem lcs = ConvertObjectPlacement(element.ObjectPlacement);
			TALLENEX.Shared.Geometry.SolidModel.BrepSolid brepSolid = null;

			// Converting the chosen representation fills mRepresentationType, mProfileDefName and
			// mCurrentColor, which are read below.
			IfcRepresentation ifcRep = ChooseRepresentation(element.Representation);
			if (ifcRep != null) brepSolid = ConvertRepresentation(ifcRep);
			

			if (brepSolid == null)
			{
				throw new Exception("failed to convert the product representation");
			}

			TALLENEX.Shared.Geometry.SolidModel.Sides sides = TALLENEX.Shared.Geometry.SolidModel.Sides.FRONT;
			Body b = new Body(mModel, brepSolid, true, sides);
			// The body stays in the element's local coordinates, and the placement is applied
			// through this matrix built from the composed local coordinate system.
			TALLENEX.Shared.Geometry.Matrix4 m = TALLENEX.Shared.Geometry.Matrix4.ComposeMatrix(lcs.Axes, Vector3.One, lcs.Origin);
			e = new Entity(mModel, b, m);
			e.SetAttribute("EntityNumber", element.Number);
			e.SetAttribute("RepresentationType", mRepresentationType);
			e.SetAttribute("ElementType", element.GetType().Name);
			e.SetAttribute("GlobalId", element.GlobalId.Value);
			e.SetInstanceID(ToGuid(element.GlobalId.Value).ToString());
			e.SetAttribute("ProfileDefName", mProfileDefName);
			if (element.ObjectType.HasValue) e.SetAttribute("ObjectType", element.ObjectType.Value.Value);
			if (element.Name.HasValue) e.SetAttribute("Name", element.Name.Value.Value);
			if (element.Description.HasValue) e.SetAttribute("Description", element.Description.Value.Value);
			if (element.Tag.HasValue) e.SetAttribute("Tag", element.Tag.Value.Value);

			// A colour found on any converted item wins; otherwise ColorByType picks one from the
			// IFC type name.
			if (mCurrentColor.HasValue)
				e.SetInitialColor(mCurrentColor.Value);
			else
				e.SetInitialColor(ColorByType(element.GetType().Name));

			e.SetDisplayDefaults();
			return e;
		}
	}
}
