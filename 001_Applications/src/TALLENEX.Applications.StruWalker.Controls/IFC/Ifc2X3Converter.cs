/*
 * Converts a parsed IFC 2x3 entity list into StruWalker model entities, assemblies and attributes.
 * ConvertIfcList sorts the entities by kind and reads the project's units into the length, area,
 * volume, angle and mass factors. It then maps styled items to colours, converts spatial elements
 * and elements to bodies placed by their object placement, builds assemblies, and attaches void,
 * fill, property, quantity and material attributes. Geometry goes through ChooseRepresentation,
 * ConvertRepresentation and ConvertRepresentationItem, which return a solid with an optional
 * matrix that ConvertElement multiplies into the instance matrix. Per-element state
 * (representation text, profile name, current colour) is reset before each element, and a failure
 * in one element or relationship is recorded as a message instead of stopping the import.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using StruMIS.BIMReview.Interop.IFC;
using System.Drawing;
using System.Drawing.Imaging;
using StruMIS.BIMReview.Interop.IFC.IFC2X3;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using System.Linq;
using TALLENEX.Applications.StruWalker.Controls.Profiles;
namespace TALLENEX.Applications.StruWalker.Controls.IFC
{
	public partial class Ifc2X3Converter : IfcConverter
	{
		/// <summary>
		/// Links each converted IFC element to the entity made for it. It is filled while elements
		/// are converted and read later to add entities to assemblies and to attach void, fill,
		/// property and material attributes. Spatial structure elements are never put here.
		/// </summary>
		Dictionary<IfcElement, Entity> mElementMap = new Dictionary<IfcElement, Entity>();
		/// <summary>
		/// Links IFC elements to assemblies. Entries come from IfcElementAssembly entities and from
		/// aggregating elements that have no representation. AssignAttributeCollection uses it when
		/// an element has no entity.
		/// </summary>
		Dictionary<IfcElement, Assembly> mAssemblyMap = new Dictionary<IfcElement, Assembly>();
		/// <summary>
		/// Surface colour per styled representation item, holding only the first non-black shading
		/// colour found for each item.
		/// </summary>
		Dictionary<IfcRepresentationItem, Color> mRepItemColorMap = new Dictionary<IfcRepresentationItem, Color>();
		/// <summary>
		/// Colour picked up while converting the current element's geometry. It is reset to null
		/// before each element, and when it is still null ConvertElement colours the entity by its
		/// IFC type name.
		/// </summary>
		Color? mCurrentColor = null;

		public override event ProgressChangedEventHandler ProgressEvent = null;

		public Ifc2X3Converter(StruWalkerModel model, bool excludeBolts, bool excludeWelds)
			: base(model, excludeBolts, excludeWelds)
		{
		}

		#region Ifc2X3Converter Members

		/// <summary>
		/// Runs the import in a fixed order: units before any geometry, colours before elements,
		/// and elements before assemblies and relationships, because each later step reads the
		/// factors or maps that an earlier step fills. elementCount is set to the number of
		/// non-assembly IfcElement entities found, whether or not they converted.
		/// </summary>
		public override void ConvertIfcList(List<StepEntity> entityList, ref int elementCount)
		{
			// Registers the standard attribute definitions up front, so SetAttribute calls on
			// entities and assemblies find them.
			this.mModel.AddAttributeDefinition("EntityNumber", typeof(int));
			this.mModel.AddAttributeDefinition("RepresentationType", typeof(string));
			this.mModel.AddAttributeDefinition("GlobalId", typeof(string));
			this.mModel.AddAttributeDefinition("Name", typeof(string));
			this.mModel.AddAttributeDefinition("Description", typeof(string));
			this.mModel.AddAttributeDefinition("ProfileDefName", typeof(string));
			this.mModel.AddAttributeDefinition("ElementType", typeof(string));
			this.mModel.AddAttributeDefinition("ObjectType", typeof(string));
			this.mModel.AddAttributeDefinition("Tag", typeof(string));

			List<StepEntity> unsupportedEntityList = new List<StepEntity>();
			List<IfcProject> projectList = new List<IfcProject>();
			List<IfcElementAssembly> assemblyList = new List<IfcElementAssembly>();
			List<IfcRelAggregates> relAggregatesList = new List<IfcRelAggregates>();
			List<IfcElement> elementList = new List<IfcElement>();
			List<IfcSpatialStructureElement> structuralElementlist = new List<IfcSpatialStructureElement>();
			List<IfcRelationship> relationshipList = new List<IfcRelationship>();
			List<IfcRelVoidsElement> ifcRelVoidsElementList = new List<IfcRelVoidsElement>();
			List<IfcRelFillsElement> ifcRelRelFillsElementList = new List<IfcRelFillsElement>();
			List<IfcStyledItem> styledItemList = new List<IfcStyledItem>();
			// Sorts entities into lists by kind. IfcElementAssembly is tested before the general
			// IfcElement case, so assemblies never reach the element list. Property sets are
			// skipped here because they are converted through the relation that uses them.
			// Anything not matched lands in the unsupported list.
			foreach (StepEntity stepEntity in entityList)
			{
				if (stepEntity is IfcElement)
				{
					if (stepEntity is IfcElementAssembly)
					{
						assemblyList.Add(stepEntity as IfcElementAssembly);
					}
					else
					{
						elementList.Add(stepEntity as IfcElement);
					}
				}
				else if (stepEntity is IfcRelAggregates)
				{
					relAggregatesList.Add(stepEntity as IfcRelAggregates);
				}
				else if (stepEntity is IfcSpatialStructureElement)
				{
					structuralElementlist.Add(stepEntity as IfcSpatialStructureElement);
				}
				else if ((stepEntity is IfcRelDefinesByProperties) || (stepEntity is IfcRelAssociatesMaterial) || (stepEntity is IfcRelDefinesByType))
				{
					relationshipList.Add(stepEntity as IfcRelationship);
				}
				else if (stepEntity is IfcProject)
				{
					projectList.Add(stepEntity as IfcProject);
				}
				else if (stepEntity is IfcRelVoidsElement)
				{
					ifcRelVoidsElementList.Add(stepEntity as IfcRelVoidsElement);
				}
				else if (stepEntity is IfcRelFillsElement)
				{
					ifcRelRelFillsElementList.Add(stepEntity as IfcRelFillsElement);
				}
				else if (stepEntity is IfcPropertySet)
				{
					continue;
				}
				else if (stepEntity is IfcStyledItem)
				{
					styledItemList.Add(stepEntity as IfcStyledItem);
				}
				else
				{
					unsupportedEntityList.Add(stepEntity);
				}
			}

			// Exactly one project is expected. When there are several, only the first sets the
			// identifier and units; when there are none, the unit factors keep the values they
			// already had.
			System.Diagnostics.Debug.Assert(projectList.Count == 1);
			if (projectList.Count >= 1)
			{
				this.mModel.Identifier = ToGuid(projectList[0].GlobalId.Value).ToString();
				// Must run before any element is converted, because every length, area, volume,
				// angle and mass conversion below multiplies by the factors it sets.
				SetProjectProperties(projectList[0]);
			}
			int currentProcessingPercentage = 0;
			this.ReportProgress(0);

			// Builds mRepItemColorMap from surface shading styles. Channels in 0..1 are scaled by
			// 255 and rounded with Convert.ToInt32, which rounds halves to even: a red of 0.5
			// gives 127.5 and so 128. Pure black (0,0,0) is never stored, so such items fall back
			// to a colour by type. An item styled twice keeps its first colour.
			foreach (IfcStyledItem styledItem in styledItemList)
			{
				if (styledItem.Item != null && styledItem.Styles != null)
				{
					foreach (IfcPresentationStyleAssignment presentationStyleAssignment in styledItem.Styles)
					{
						foreach (IfcPresentationStyleSelect presentationStyleSelect in presentationStyleAssignment.Styles)
						{
							if (presentationStyleSelect is IfcSurfaceStyle)
							{
								IfcSurfaceStyle surfaceStyle = presentationStyleSelect as IfcSurfaceStyle;
								foreach (IfcSurfaceStyleElementSelect surfaceStyleElementSelect in surfaceStyle.Styles)
								{
									if (surfaceStyleElementSelect is IfcSurfaceStyleShading)
									{
										IfcSurfaceStyleShading surfaceStyleShading = surfaceStyleElementSelect as IfcSurfaceStyleShading;
										IfcColourRgb colourRgb = surfaceStyleShading.SurfaceColour;
										int r = Convert.ToInt32(colourRgb.Red.Value.Value * 255);
										int g = Convert.ToInt32(colourRgb.Green.Value.Value * 255);
										int b = Convert.ToInt32(colourRgb.Blue.Value.Value * 255);

										if ((r > 0 || g > 0 || b > 0) && !mRepItemColorMap.ContainsKey(styledItem.Item))
										{
											mRepItemColorMap.Add(styledItem.Item, Color.FromArgb(r, g, b));
										}
									}
								}
							}
						}
					}
				}
			}
			currentProcessingPercentage = 0;
			// Share of 100 for each converted element, counted across both loops. With 3 spatial
			// elements and 5 elements it is 12.5, so progress is reported as 12, 25, 37, 50 and so
			// on. The counter is truncated, and an event fires only when the whole number changes.
			float digitCountRatio = ((float)(100) / (float)(structuralElementlist.Count + elementList.Count));
			float ccounter = 0;
			foreach (IfcSpatialStructureElement element in structuralElementlist)
			{
				try
				{
					// Per-element state is cleared before each conversion, so representation text,
					// profile name and colour from the previous element never carry over into this
					// one.
					mRepresentationType = string.Empty;
					mProfileDefName = null;
					mCurrentColor = null;
					// Spatial elements become entities but are not added to mElementMap, so later
					// assembly and relationship passes never reach them.
					Entity entity = this.ConvertElement(element);
					if (entity != null)
					{
						mModel.AddEntity(entity);
						AttributeCollection ac = ConvertElementProperties(element);
						this.AssignAttributeCollection(ac, element);
					}
				}
				catch (Exception e)
				{
					// A failure only skips this element. The message with its type and GlobalId is
					// kept in mMessages and the loop goes on.
					string message = string.Format("Cannot convert {0} GlobalId=\"{1}\" with: {2}",
					element.GetType().Name,
					element.GlobalId.Value,
					e.Message);
					this.mMessages.Add(message);
				}
				ccounter += digitCountRatio;
				if ((int)(ccounter) != currentProcessingPercentage)
				{
					currentProcessingPercentage = (int)(ccounter);
					this.ReportProgress(currentProcessingPercentage);
				}
			}
			foreach (IfcElement element in elementList)
			{
				try
				{
					mRepresentationType = string.Empty;
					mProfileDefName = null;
					mCurrentColor = null;
					bool elementIsAssembly = false;
					// An element counts as an assembly when some IfcRelAggregates names it, by
					// GlobalId, as the relating object. ConvertElement then turns such an element
					// into an Assembly instead of an entity when it has no representation.
					foreach (IfcRelAggregates ifcRelAggregates in relAggregatesList)
					{
						if ((ifcRelAggregates as IfcRelDecomposes).RelatingObject.GlobalId.Value == element.GlobalId.Value)
						{
							elementIsAssembly = true;
							break;
						}
					}
					Entity entity = this.ConvertElement(element, elementIsAssembly);
					if (entity != null)
					{
						// Recorded before attributes are assigned, because
						// AssignAttributeCollection finds the entity through this map.
						mElementMap.Add(element, entity);
						mModel.AddEntity(entity);
						AttributeCollection ac = ConvertElementProperties(element);
						this.AssignAttributeCollection(ac, element);
					}
				}
				catch (Exception e)
				{
					string message = string.Format("Cannot convert {0} GlobalId=\"{1}\" with: {2}",
					element.GetType().Name,
					element.GlobalId.Value,
					e.Message);
					this.mMessages.Add(message);
				}
				ccounter += digitCountRatio;
				if ((int)(ccounter) != currentProcessingPercentage)
				{
					currentProcessingPercentage = (int)(ccounter);
					this.ReportProgress(currentProcessingPercentage);
				}
			}

			// Each IfcElementAssembly becomes an empty Assembly here, and its member entities are
			// attached in the next loop. Name and Description are set only when present.
			foreach (IfcElementAssembly elementAssembly in assemblyList)
			{
				Assembly assembly = new Assembly(mModel);
				mModel.AddAssembly(assembly);
				mAssemblyMap.Add(elementAssembly, assembly);
				assembly.SetAttribute<string>("GlobalId", elementAssembly.GlobalId.Value);
				assembly.InstanceID = ToGuid(elementAssembly.GlobalId.Value).ToString();
				if (elementAssembly.Name.HasValue)
					assembly.SetAttribute<string>("Name", elementAssembly.Name.Value.Value);

				if (elementAssembly.Description.HasValue)
					assembly.SetAttribute<string>("Description", elementAssembly.Description.Value.Value);
			}

			// Fills assemblies with their parts. Only relations whose relating element is in
			// mAssemblyMap are used. A related element is added only if it was converted into an
			// entity, so excluded bolts, excluded welds and failed elements are left out without a
			// message. A related object that is not an element is reported.
			foreach (IfcRelAggregates ifcRelationAggregates in relAggregatesList)
			{
				if ((ifcRelationAggregates as IfcRelDecomposes).RelatingObject is IfcElement)
				{
					IfcElement element = (ifcRelationAggregates as IfcRelDecomposes).RelatingObject as IfcElement;
					if (mAssemblyMap.ContainsKey(element))
					{
						Assembly assembly = mAssemblyMap[element];
						foreach (IfcObjectDefinition objectDefinition in ifcRelationAggregates.RelatedObjects)
						{
							if (objectDefinition is IfcElement)
							{
								if (mElementMap.ContainsKey(objectDefinition as IfcElement))
								{
									var entity = mElementMap[objectDefinition as IfcElement];
									assembly.AddEntity(entity);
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

			//VoidList
			Dictionary<IfcElement, string> voidDictionary = new Dictionary<IfcElement, string>();
			// Collects, for each building element, the GlobalIds of the openings that void it,
			// comma-joined in relation order: two openings A and B on one wall give A,B.
			foreach (var each in ifcRelVoidsElementList)
			{
				string elementGlobalIdList = null;
				if (voidDictionary.TryGetValue(each.RelatingBuildingElement, out elementGlobalIdList))
				{
					elementGlobalIdList += ",";
					elementGlobalIdList += each.RelatedOpeningElement.GlobalId.Value;
					voidDictionary[each.RelatingBuildingElement] = elementGlobalIdList;
				}
				else
				{
					voidDictionary.Add(each.RelatingBuildingElement, each.RelatedOpeningElement.GlobalId.Value);
				}
			}
			if (voidDictionary.Count > 0)
			{
				// The VoidElements definition is added only when some void relation exists, and
				// the text is attached only to elements that became entities.
				var voidElementDef = this.mModel.AddAttributeDefinition("VoidElements", typeof(string));
				foreach (IfcElement ifcElement in voidDictionary.Keys)
				{
					Entity entity = null;
					if (this.mElementMap.TryGetValue(ifcElement, out entity))
					{
						entity.Attributes.Add(voidElementDef, voidDictionary[ifcElement]);
					}
				}
			}//VoidListEnd

			//FillsList
			Dictionary<IfcOpeningElement, string> fillsDictionary = new Dictionary<IfcOpeningElement, string>();
			// Works like the void list in the other direction: for each opening, it collects the
			// GlobalIds of the elements that fill it. The FillElements text is attached only if
			// the opening itself was converted into an entity and so is in mElementMap.
			foreach (var each in ifcRelRelFillsElementList)
			{
				string elementGlobalIdList = null;
				if (fillsDictionary.TryGetValue(each.RelatingOpeningElement, out elementGlobalIdList))
				{
					elementGlobalIdList += ",";
					elementGlobalIdList += each.RelatedBuildingElement.GlobalId.Value;
					fillsDictionary[each.RelatingOpeningElement] = elementGlobalIdList;
				}
				else
				{
					fillsDictionary.Add(each.RelatingOpeningElement, each.RelatedBuildingElement.GlobalId.Value);
				}
			}
			if (fillsDictionary.Count > 0)
			{
				var fillsElementDef = this.mModel.AddAttributeDefinition("FillElements", typeof(string));
				foreach (IfcOpeningElement ifcElement in fillsDictionary.Keys)
				{
					Entity entity = null;
					if (this.mElementMap.TryGetValue(ifcElement, out entity))
					{
						entity.Attributes.Add(fillsElementDef, fillsDictionary[ifcElement]);
					}
				}
			}//FillsListEnd

			// Relationships are applied last so that mElementMap and mAssemblyMap are complete.
			// Property sets and materials become attribute collections given to every related
			// object, while a type relation is only checked for related objects. A relation with
			// no related objects, or with an unsupported definition, throws; the catch records its
			// entity number and moves on.
			foreach (IfcRelationship relationship in relationshipList)
			{
				try
				{
					AttributeCollection ac = null;
					if (relationship is IfcRelDefinesByProperties)
					{
						IfcRelDefinesByProperties rdbp = relationship as IfcRelDefinesByProperties;
						if (rdbp.RelatedObjects == null)
							throw new Exception(string.Format("IfcRelDefinesByProperties #{0} with no related objects", rdbp.Number));

						ac = ConvertRelDefinesByProperties(rdbp);
						AssignAttributeCollection(ac, rdbp.RelatedObjects);
					}
					else if (relationship is IfcRelAssociatesMaterial)
					{
						IfcRelAssociatesMaterial ram = relationship as IfcRelAssociatesMaterial;
						if (ram.RelatedObjects == null)
							throw new Exception(string.Format("IfcRelAssociatesMaterial #{0} with no related objects", ram.Number));

						ac = ConvertRelAssociatesMaterial(ram);
						AssignAttributeCollection(ac, ram.RelatedObjects);
					}
					else if (relationship is IfcRelDefinesByType)
					{
						IfcRelDefinesByType rdbt = relationship as IfcRelDefinesByType;
						if (rdbt.RelatedObjects == null)
							throw new Exception(string.Format("IfcRelDefinesByType #{0} with no related objects", rdbt.Number));
					}
				}
				catch (Exception e)
				{
					string message = string.Format("Cannot convert {0}, entity number {1}, with: {2}",
					relationship.GetType().Name,
					relationship.Number,
					e.Message);
					this.mMessages.Add(message);
				}
			}
			elementCount = elementList.Count;
		}

		/// <summary>
		/// Raises ProgressEvent with the percentage and no user state, and only when a handler is
		/// attached.
		/// </summary>
		private void ReportProgress(int progressValue)
		{
			if (this.ProgressEvent != null)
			{
				this.ProgressEvent(this, new ProgressChangedEventArgs(progressValue, null));
			}
		}
		/// <summary>
		/// Turns the public properties declared on the element's own runtime class into attributes
		/// by reflection. Inherited properties are left out because DeclaringType must equal that
		/// class. Null values are skipped, enums become their names, IfcValue instances go through
		/// ConvertValue, and any other value is stored as it is.
		/// </summary>
		AttributeCollection ConvertElementProperties(Object element)
		{
			//Find properties that have been defined with IFC attributes and store as attributes
			AttributeCollection attribCollection = new AttributeCollection();
			Type type = element.GetType();
			PropertyInfo[] pis = type.GetProperties();
			foreach (PropertyInfo pi in pis)
			{
				if (pi.DeclaringType == type)
				{
					object value = pi.GetValue(element, null);
					if (value != null)
					{
						if (value.GetType().IsEnum)
						{
							value = value.ToString();
						}
						else if (value is IfcValue)
						{
							value = this.ConvertValue(value as IfcValue);
						}

						AddAttributeToCollection(pi.Name, value, attribCollection);
					}
				}
			}
			return attribCollection;
		}

		/// <summary>
		/// Reads each unit of the project's context. SI and conversion-based units set the factor
		/// for length, area, volume, plane angle and mass. Every other unit type, and derived and
		/// monetary units, leave the factors unchanged.
		/// </summary>
		void SetProjectProperties(IfcProject project)
		{
			foreach (IfcUnit unit in project.UnitsInContext.Units)
			{
				IfcUnitEnum unitEnum = IfcUnitEnum.USERDEFINED;
				double factor = 1;
				if (unit is IfcSIUnit || unit is IfcConversionBasedUnit)
				{
					GetUnitConversion(unit, ref unitEnum, ref factor);
					switch (unitEnum)
					{
						case IfcUnitEnum.LENGTHUNIT:
							this.mLengthFactor = factor;
							break;
						case IfcUnitEnum.AREAUNIT:
							this.mAreaFactor = factor;
							break;
						case IfcUnitEnum.VOLUMEUNIT:
							this.mVolumeFactor = factor;
							break;
						case IfcUnitEnum.PLANEANGLEUNIT:
							this.mPlaneAngleFactor = factor;
							break;
						case IfcUnitEnum.ELECTRICCAPACITANCEUNIT:
							break;
						case IfcUnitEnum.ELECTRICCHARGEUNIT:
							break;
						case IfcUnitEnum.ELECTRICCURRENTUNIT:
							break;
						case IfcUnitEnum.ELECTRICRESISTANCEUNIT:
							break;
						case IfcUnitEnum.ELECTRICVOLTAGEUNIT:
							break;
						case IfcUnitEnum.MASSUNIT:
							this.mMassFactor = factor;
							break;
						case IfcUnitEnum.POWERUNIT:
							break;
						case IfcUnitEnum.PRESSUREUNIT:
							break;
						case IfcUnitEnum.SOLIDANGLEUNIT:
							break;
						case IfcUnitEnum.THERMODYNAMICTEMPERATUREUNIT:
							break;
						case IfcUnitEnum.TIMEUNIT:
							break;
						case IfcUnitEnum.FORCEUNIT:
							break;
						case IfcUnitEnum.FREQUENCYUNIT:
							break;
						case IfcUnitEnum.ILLUMINANCEUNIT:
							break;
						case IfcUnitEnum.LUMINOUSFLUXUNIT:
							break;
						case IfcUnitEnum.LUMINOUSINTENSITYUNIT:
							break;
						case IfcUnitEnum.ABSORBEDDOSEUNIT:
							break;
						case IfcUnitEnum.AMOUNTOFSUBSTANCEUNIT:
							break;
						case IfcUnitEnum.DOSEEQUIVALENTUNIT:
							break;
						default:
							break;
					}
				}
				else if (unit is IfcDerivedUnit)
				{
					IfcDerivedUnit derivedUnit = unit as IfcDerivedUnit;
				}
				else if (unit is IfcMonetaryUnit)
				{
					IfcMonetaryUnit monetaryUnit = unit as IfcMonetaryUnit;
				}
			}
		}

		/// <summary>
		/// Finds the unit type and the factor that turns a value in this unit into model units.
		/// Metre gives 1000, millimetre 1, radian 180/π and kilogram 1, so the model units are
		/// millimetres, square and cubic millimetres, degrees and kilograms. Prefixes other than
		/// those listed, SI units with dimensions, and unknown conversion value kinds throw
		/// NotImplementedException. SI units of other types set unitEnum but leave factor
		/// untouched.
		/// </summary>
		void GetUnitConversion(IfcUnit unit, ref IfcUnitEnum unitEnum, ref double factor)
		{
			if (unit is IfcSIUnit)
			{
				IfcSIUnit siUnit = unit as IfcSIUnit;
				if (siUnit.Dimensions != null)
				{
					throw new NotImplementedException();
				}
				unitEnum = siUnit.UnitType;
				if (siUnit.UnitType == IfcUnitEnum.LENGTHUNIT && siUnit.Name == IfcSIUnitName.METRE)
				{
					// Metre to millimetre: a centi prefix gives 10 and a milli prefix gives 1.
					factor = 1000;
					if (siUnit.Prefix.HasValue)
					{
						if (siUnit.Prefix.Value == IfcSIPrefix.MILLI)
							factor = 1;
						else if (siUnit.Prefix.Value == IfcSIPrefix.CENTI)
							factor = 10;
						else
							throw new NotImplementedException();
					}
				}
				else if (siUnit.UnitType == IfcUnitEnum.AREAUNIT && siUnit.Name == IfcSIUnitName.SQUARE_METRE)
				{
					// A square metre gives 1,000,000 square millimetres. The prefix applies to the
					// length before squaring, so centi gives 100 and milli gives 1.
					factor = 1000000;
					if (siUnit.Prefix.HasValue)
					{
						if (siUnit.Prefix.Value == IfcSIPrefix.MILLI)
							factor = 1;
						else if (siUnit.Prefix.Value == IfcSIPrefix.CENTI)
							factor = 100;
						else
							throw new NotImplementedException();
					}
				}
				else if (siUnit.UnitType == IfcUnitEnum.VOLUMEUNIT && siUnit.Name == IfcSIUnitName.CUBIC_METRE)
				{
					// A cubic metre gives 10^9 cubic millimetres; centi gives 1000 and milli gives
					// 1.
					factor = 1000000000;
					if (siUnit.Prefix.HasValue)
					{
						if (siUnit.Prefix.Value == IfcSIPrefix.MILLI)
							factor = 1;
						else if (siUnit.Prefix.Value == IfcSIPrefix.CENTI)
							factor = 1000;
						else
							throw new NotImplementedException();
					}
				}
				else if (siUnit.UnitType == IfcUnitEnum.PLANEANGLEUNIT && siUnit.Name == IfcSIUnitName.RADIAN)
				{
					// Radians become degrees, about 57.2958 per radian. Slopes below turn them
					// back into radians with π/180.
					factor = 180/Math.PI;
					if (siUnit.Prefix.HasValue)
					{
						throw new NotImplementedException();
					}
				}
				else if (siUnit.UnitType == IfcUnitEnum.MASSUNIT && siUnit.Name == IfcSIUnitName.GRAM)
				{
					// A plain gram gives 0.001 so that a kilogram is 1.
					factor = 0.001;
					if (siUnit.Prefix.HasValue)
					{
						if (siUnit.Prefix.Value == IfcSIPrefix.KILO)
							factor = 1;
						else
							throw new NotImplementedException();
					}				
				}
			}
			else if (unit is IfcConversionBasedUnit)
			{
				// A conversion-based unit is a value times another unit. The other unit's factor
				// is found by recursion and multiplied by the value. An inch given as 0.0254 metre
				// gives 1000 × 0.0254 = 25.4. A degree given as about 0.0174533 radian gives about
				// 57.2958 × 0.0174533 ≈ 1. The debug check expects the unit and its base to be of
				// the same type.
				IfcConversionBasedUnit cbUnit = unit as IfcConversionBasedUnit;
				double f = 1;
				IfcUnitEnum ue = IfcUnitEnum.USERDEFINED;
				GetUnitConversion(cbUnit.ConversionFactor.UnitComponent, ref ue, ref f);
				System.Diagnostics.Debug.Assert(ue == cbUnit.UnitType);
				unitEnum = cbUnit.UnitType;
				if (cbUnit.ConversionFactor.ValueComponent is IfcRatioMeasure)
				{
					var ratioMeasure = (IfcRatioMeasure)cbUnit.ConversionFactor.ValueComponent;
					factor = f * ratioMeasure.Value;
				}
				else if (cbUnit.ConversionFactor.ValueComponent is IfcReal)
				{
					var real = (IfcReal)cbUnit.ConversionFactor.ValueComponent;
					factor = f * real.Value;
				}
				else if (cbUnit.ConversionFactor.ValueComponent is IfcPlaneAngleMeasure)
				{
					var amValue = (IfcPlaneAngleMeasure)cbUnit.ConversionFactor.ValueComponent;
					factor = f * amValue.Value;
				}
				else if (cbUnit.ConversionFactor.ValueComponent is IfcLengthMeasure)
				{
					var lmValue = (IfcLengthMeasure)cbUnit.ConversionFactor.ValueComponent;
					factor = f * lmValue.Value;
				}
				else if (cbUnit.ConversionFactor.ValueComponent is IfcForceMeasure)
				{
					var lmValue = (IfcForceMeasure)cbUnit.ConversionFactor.ValueComponent;
					factor = f * lmValue.Value;
				}
				else if (cbUnit.ConversionFactor.ValueComponent is IfcPressureMeasure)
				{
					var lmValue = (IfcPressureMeasure)cbUnit.ConversionFactor.ValueComponent;
					factor = f * lmValue.Value;
				}
				else if (cbUnit.ConversionFactor.ValueComponent is IfcTimeMeasure)
				{
					var tmValue = (IfcTimeMeasure)cbUnit.ConversionFactor.ValueComponent;
					factor = f * tmValue.Value;
				}
				else
				{
					throw new NotImplementedException();
				}
			}
		}

		/// <summary>
		/// Gives each attribute in the collection to every object that has an entity, or else an
		/// assembly. Attributes already present are kept, so the first value for a definition wins:
		/// an element's own properties, set right after conversion, come before property sets and
		/// materials. Objects with neither an entity nor an assembly, and a null collection, are
		/// ignored.
		/// </summary>
		private void AssignAttributeCollection(AttributeCollection atts, params IfcRoot[] objects)
		{
			if (atts != null)
			{
				foreach (IfcRoot root in objects)
				{
					if (root is IfcElement && mElementMap.ContainsKey(root as IfcElement))
					{
						Entity entity = mElementMap[root as IfcElement];
						foreach (KeyValuePair<AttributeDefinition, object> kvp in atts)
						{
							if (entity.Attributes.ContainsKey(kvp.Key))
							{
								object obj = entity.Attributes[kvp.Key];
							}
							else
							{
								entity.Attributes.Add(kvp.Key, kvp.Value);
							}
						}
					}
					else if (root is IfcElement && mAssemblyMap.ContainsKey(root as IfcElement))
					{
						Assembly assembly = mAssemblyMap[root as IfcElement];
						foreach (KeyValuePair<AttributeDefinition, object> kvp in atts)
						{
							if (assembly.Attributes.ContainsKey(kvp.Key))
							{
								object obj = assembly.Attributes[kvp.Key];
							}
							else
							{
								assembly.Attributes.Add(kvp.Key, kvp.Value);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Turns the material selection into name attributes, by its kind. One material gives
		/// Material, and a list gives Material0, Material1 and so on. A layer set, given directly
		/// or through its usage, gives MaterialLayerN for each named layer and
		/// MaterialLayerThicknessN as a Length in model units. Any other kind gives an empty
		/// collection.
		/// </summary>
		AttributeCollection ConvertRelAssociatesMaterial(IfcRelAssociatesMaterial ram)
		{
			AttributeCollection attribCollection = new AttributeCollection();
			if (ram.RelatingMaterial is IfcMaterial)
			{
				IfcMaterial material = ram.RelatingMaterial as IfcMaterial;
				AddAttributeToCollection("Material", material.Name.Value, attribCollection);
			}
			else if (ram.RelatingMaterial is IfcMaterialList)
			{
				IfcMaterialList materialList = ram.RelatingMaterial as IfcMaterialList;
				for (int i = 0; i < materialList.Materials.Length; i++)
				{
					IfcMaterial material = materialList.Materials[i];
					AddAttributeToCollection("Material" + i, material.Name.Value, attribCollection);
				}
			}
			else if (ram.RelatingMaterial is IfcMaterialLayerSetUsage)
			{
				IfcMaterialLayerSetUsage mlsu = ram.RelatingMaterial as IfcMaterialLayerSetUsage;
				for (int i = 0; i < mlsu.ForLayerSet.MaterialLayers.Length; i++)
				{
					IfcMaterialLayer materialLayer = mlsu.ForLayerSet.MaterialLayers[i];
					if (materialLayer.Material != null)
						AddAttributeToCollection("MaterialLayer" + i, materialLayer.Material.Name.Value, attribCollection);
					TALLENEX.Shared.Utility.Length cwu = (TALLENEX.Shared.Utility.Length)(this.ConvertLengthMeasure(materialLayer.LayerThickness.Value));
					AddAttributeToCollection("MaterialLayerThickness" + i, cwu, attribCollection);
				}
			}
			else if (ram.RelatingMaterial is IfcMaterialLayerSet)
			{
				IfcMaterialLayerSet mls = ram.RelatingMaterial as IfcMaterialLayerSet;
				for (int i = 0; i < mls.MaterialLayers.Length; i++)
				{
					IfcMaterialLayer materialLayer = mls.MaterialLayers[i];
					if (materialLayer.Material != null)
						AddAttributeToCollection("MaterialLayer" + i, materialLayer.Material.Name.Value, attribCollection);
					TALLENEX.Shared.Utility.Length cwu = (TALLENEX.Shared.Utility.Length)(this.ConvertLengthMeasure(materialLayer.LayerThickness.Value));
					AddAttributeToCollection("MaterialLayerThickness" + i, cwu, attribCollection);
				}
			}
			return attribCollection;
		}

		/// <summary>
		/// Property sets and element quantities become collections. Any other definition throws,
		/// and ConvertIfcList records that as a message for the relationship.
		/// </summary>
		AttributeCollection ConvertRelDefinesByProperties(IfcRelDefinesByProperties rdbp)
		{
			AttributeCollection attribCollection = null;
			if (rdbp.RelatingPropertyDefinition is IfcPropertySet)
			{
				attribCollection = this.ConvertPropertySet(rdbp.RelatingPropertyDefinition as IfcPropertySet);
			}
			else if (rdbp.RelatingPropertyDefinition is IfcElementQuantity)
			{
				attribCollection = this.ConvertElementQuantity(rdbp.RelatingPropertyDefinition as IfcElementQuantity);
			}
			else
			{
				throw new NotImplementedException();
			}
			return attribCollection;
		}

		/// <summary>
		/// Area, length, volume and weight are scaled by the unit factors and wrapped in the
		/// utility quantity types, while counts and times are returned as raw values. An area of 2
		/// square metres with the area factor 1,000,000 becomes 2,000,000. Any other quantity kind
		/// throws.
		/// </summary>
		object ConvertPhysicalQuantity(IfcPhysicalQuantity physicalQuantity)
		{
			object quantityValue = null;
			if (physicalQuantity is IfcQuantityArea)
			{
				IfcQuantityArea quantityArea = physicalQuantity as IfcQuantityArea;
				TALLENEX.Shared.Utility.Area qa = (TALLENEX.Shared.Utility.Area)(this.mAreaFactor * quantityArea.AreaValue.Value);
				quantityValue = qa;
			}
			else if (physicalQuantity is IfcQuantityCount)
			{
				IfcQuantityCount quantityCount = physicalQuantity as IfcQuantityCount;
				quantityValue = quantityCount.CountValue.Value;
			}
			else if (physicalQuantity is IfcQuantityLength)
			{
				IfcQuantityLength quantityLength = physicalQuantity as IfcQuantityLength;
				TALLENEX.Shared.Utility.Length ql = (TALLENEX.Shared.Utility.Length)(this.ConvertLengthMeasure(quantityLength.LengthValue));
				quantityValue = ql;
			}
			else if (physicalQuantity is IfcQuantityTime)
			{
				IfcQuantityTime quantityTime = physicalQuantity as IfcQuantityTime;
				quantityValue = quantityTime.TimeValue.Value;
			}
			else if (physicalQuantity is IfcQuantityVolume)
			{
				IfcQuantityVolume quantityVolume = physicalQuantity as IfcQuantityVolume;
				TALLENEX.Shared.Utility.Volume qv = (TALLENEX.Shared.Utility.Volume)(this.mVolumeFactor * quantityVolume.VolumeValue.Value);
				quantityValue = qv;
			}
			else if (physicalQuantity is IfcQuantityWeight)
			{
				IfcQuantityWeight quantityWeight = physicalQuantity as IfcQuantityWeight;
				TALLENEX.Shared.Utility.Mass w = (TALLENEX.Shared.Utility.Mass)(this.mMassFactor * quantityWeight.WeightValue.Value);
				quantityValue = w;
			}
			else
			{
				throw new NotImplementedException();
			}
			return quantityValue;
		}

		/// <summary>
		/// Simple quantities are stored under their own names. The members of a complex quantity
		/// are all stored under the complex quantity's name, so only the first member of each value
		/// type is kept, because AddAttributeToCollection ignores a second value for the same
		/// definition.
		/// </summary>
		AttributeCollection ConvertElementQuantity(IfcElementQuantity elementQuantity)
		{
			AttributeCollection attribCollection = new AttributeCollection();
			foreach (IfcPhysicalQuantity physicalQuantity in elementQuantity.Quantities)
			{
				if (physicalQuantity is IfcPhysicalSimpleQuantity)
				{
					object quantityValue = this.ConvertPhysicalQuantity(physicalQuantity);
					if (quantityValue != null)
						AddAttributeToCollection(physicalQuantity.Name.Value, quantityValue, attribCollection);
				}
				else if (physicalQuantity is IfcPhysicalComplexQuantity)
				{
					IfcPhysicalComplexQuantity complexQuantity = physicalQuantity as IfcPhysicalComplexQuantity;
					foreach (IfcPhysicalQuantity physQuantity in complexQuantity.HasQuantities)
					{
						object quantityValue = this.ConvertPhysicalQuantity(physQuantity);
						if (quantityValue != null)
							AddAttributeToCollection(physicalQuantity.Name.Value, quantityValue, attribCollection);
					}
				}
			}
			return attribCollection;
		}

		/// <summary>
		/// Measure, simple and derived-measure values go to their converters. Any other value
		/// returns null, which AddAttributeToCollection then skips.
		/// </summary>
		object ConvertValue(IfcValue value)
		{
			if (value is IfcMeasureValue)
				return this.ConvertMeasureValue(value as IfcMeasureValue);
			else if (value is IfcSimpleValue)
				return this.ConvertSimpleValue(value as IfcSimpleValue);
			else if (value is IfcDerivedMeasureValue)
				return this.ConvertDerivedMeasureValue(value as IfcDerivedMeasureValue);
			return null;
		}

		object ConvertPropertySingleValue(IfcPropertySingleValue psv)
		{
			return this.ConvertValue(psv.NominalValue);
		}

		/// <summary>
		/// Adds one property to the collection. Single values use their nominal value. Enumerated
		/// values are converted and joined with no separator, so A and B give AB; nothing is added
		/// if every value is null. Complex properties are flattened recursively into the same
		/// collection. Reference values support only materials, giving the material name; other
		/// references and other property kinds throw.
		/// </summary>
		void ConvertProperty(IfcProperty property, AttributeCollection atts)
		{
			if (property is IfcPropertySingleValue)
			{
				object value = ConvertPropertySingleValue(property as IfcPropertySingleValue);
				AddAttributeToCollection(property.Name.Value, value, atts);
			}
			else if (property is IfcPropertyEnumeratedValue)
			{
				IfcPropertyEnumeratedValue enumValue = property as IfcPropertyEnumeratedValue;
				string value = string.Empty;
				foreach (IfcValue enumerationValue in enumValue.EnumerationValues)
				{
					if (enumerationValue != null)
					{
						object v = ConvertValue(enumerationValue);
						value += v.ToString();
					}
				}

				if (value != string.Empty)
					AddAttributeToCollection(property.Name.Value, value, atts);
			}
			else if (property is IfcComplexProperty)
			{
				IfcComplexProperty complexProperty = property as IfcComplexProperty;
				foreach (IfcProperty subProperty in complexProperty.HasProperties)
				{
					ConvertProperty(subProperty, atts);
				}
			}
			else if (property is IfcPropertyReferenceValue)
			{
				//Currently only one of the reference values is supported
				object value = string.Empty;
				IfcPropertyReferenceValue propertyReferenceValue = property as IfcPropertyReferenceValue;
				if (propertyReferenceValue.PropertyReference is IfcMaterial)
				{
					IfcMaterial ifcMaterial = propertyReferenceValue.PropertyReference as IfcMaterial;
					value = ifcMaterial.Name.Value;
				}
				else
				{
					string message = string.Format("Not yet implemented {0} in ConvertProperty", propertyReferenceValue.PropertyReference.GetType().Name);
					throw new NotImplementedException(message);
				}

				AddAttributeToCollection(property.Name.Value, value, atts);
			}
			else
			{
				string message = string.Format("Not yet implemented {0} in ConvertProperty", property.GetType().Name);
				throw new NotImplementedException(message);
			}
		}

		AttributeCollection ConvertPropertySet(IfcPropertySet ps)
		{
			AttributeCollection propertySetAttribs = new AttributeCollection();
			foreach (IfcProperty property in ps.HasProperties)
			{
				ConvertProperty(property, propertySetAttribs);
			}
			return propertySetAttribs;
		}
		/// <summary>
		/// Finds or creates an attribute definition keyed by the name plus the value's full type
		/// name. A Width holding a double uses the key WidthSystem.Double, and a Width holding a
		/// string gets a separate definition. A null value adds nothing, and a definition already
		/// in the collection keeps its first value.
		/// </summary>
		void AddAttributeToCollection(string name, object value, AttributeCollection attribCollection)
		{
			if (value != null)
			{
				Type vt = value.GetType();
				string key = name + vt;
				AttributeDefinition ad = mModel.GetAttributeDefinition(key);
				if (ad == null)
				{
					ad = mModel.AddUserAttributeDefinition(name, vt);
					ad.Key = key;
				}
				if (!attribCollection.ContainsKey(ad))
					attribCollection.Add(ad, value);
			}
		}

		/// <summary>
		/// Builds a coordinate system from a 2D or 3D placement, with the location converted by the
		/// length factor. A 3D placement with an axis takes Z from it and X from the reference
		/// direction or DefaultAxisX. Y is then the cross product Z × X and X is recomputed as Y ×
		/// Z, so the axes are square even if the reference direction leans towards Z. Without an
		/// axis, the new system's default axes stay. Any other placement gives null.
		/// </summary>
		TALLENEX.Shared.Geometry.CoordinateSystem ConvertAxis2Placement(IfcAxis2Placement a2p)
		{
			if (a2p is IfcAxis2Placement3D)
			{
				IfcAxis2Placement3D a23d = a2p as IfcAxis2Placement3D;
				TALLENEX.Shared.Geometry.CoordinateSystem cs = new TALLENEX.Shared.Geometry.CoordinateSystem();
				if (a23d.Location != null)
				{
					cs.Origin = ConvertCartesianPoint3(a23d.Location);
				}
				if (a23d.Axis != null)
				{
					cs.AxisZ = ConvertDirection(a23d.Axis);
					if (a23d.RefDirection != null) cs.AxisX = ConvertDirection(a23d.RefDirection);
					else cs.AxisX = DefaultAxisX(cs.AxisZ);
					cs.AxisY = (cs.AxisZ * cs.AxisX).GetNormalizedCopy();
					cs.AxisX = (cs.AxisY * cs.AxisZ).GetNormalizedCopy();
				}
				return cs;
			}
			else if (a2p is IfcAxis2Placement2D)
			{
				// A 2D placement keeps Z as the global Z axis and takes X from the reference
				// direction; its location gets z zero.
				IfcAxis2Placement2D a2d = a2p as IfcAxis2Placement2D;
				TALLENEX.Shared.Geometry.CoordinateSystem cs = new TALLENEX.Shared.Geometry.CoordinateSystem();
				if (a2d.Location != null)
				{
					cs.Origin = ConvertCartesianPoint3(a2d.Location);
				}
				if (a2d.RefDirection != null)
				{
					cs.AxisZ = Vector3.ZAxis;
					cs.AxisX = ConvertDirection(a2d.RefDirection);
					cs.AxisY = (cs.AxisZ * cs.AxisX).GetNormalizedCopy();
				}
				return cs;
			}
			return null;
		}

		/// <summary>
		/// Three ratios are normalized. Two ratios give a vector in the XY plane with z zero, and
		/// any other count throws.
		/// </summary>
		Vector3 ConvertDirection(IfcDirection dir)
		{
			switch (dir.DirectionRatios.Length)
			{
				case 3:
					Vector3 vector = new Vector3(dir.DirectionRatios[0], dir.DirectionRatios[1], dir.DirectionRatios[2]);
					vector = vector.GetNormalizedCopy();
					return vector;
				case 2:
					return new Vector3(dir.DirectionRatios[0], dir.DirectionRatios[1], 0);
				default:
					throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Resolves a chain of local placements recursively: the parent is resolved first, and the
		/// child's origin and axes are mapped through it. A placement with no parent uses its
		/// relative placement as is. With a parent at (1000,0,0) on global axes and a child at
		/// (0,500,0), the resulting origin is (1000,500,0). Null, or any placement other than
		/// IfcLocalPlacement, gives null.
		/// </summary>
		TALLENEX.Shared.Geometry.CoordinateSystem ConvertObjectPlacement(IfcObjectPlacement op)
		{
			if (op is IfcLocalPlacement)
			{
				IfcLocalPlacement lp = op as IfcLocalPlacement;
				CoordinateSystem cs1 = ConvertObjectPlacement(lp.PlacementRelTo);
				CoordinateSystem cs2 = ConvertAxis2Placement(lp.RelativePlacement);
				if (cs1 == null) return cs2;
				else
				{
					CoordinateSystem newCs = new CoordinateSystem();
					newCs.Origin = cs1.PositionLocalToGlobal(cs2.Origin);
					newCs.AxisX = cs1.VectorLocalToGlobal(cs2.AxisX);
					newCs.AxisY = cs1.VectorLocalToGlobal(cs2.AxisY);
					newCs.AxisZ = cs1.VectorLocalToGlobal(cs2.AxisZ);
					return newCs;
				}
			}
			else
				return null;
		}

		/// <summary>
		/// Returns the outer bounds first, followed by all other bounds in their original order;
		/// calculateOuter always comes back true.
		/// </summary>
		List<IfcFaceBound> CollectFaceBounds(IfcFaceBound[] fba, ref bool calculateOuter)
		{
			//Collect the face bounds in a list ordered such that the outer bound is
			//first (if it is present)
			List<IfcFaceBound> bounds = new List<IfcFaceBound>();
			foreach (IfcFaceBound fb in fba)
			{
				if (fb is IfcFaceOuterBound)
					bounds.Add(fb);
			}
			calculateOuter = true;
			foreach (IfcFaceBound fb in fba)
			{
				if (!(fb is IfcFaceOuterBound))
					bounds.Add(fb);
			}

			return bounds;
		}

		Vector2 ConvertCartesianPoint2(IfcCartesianPoint cp)
		{
			return new Vector2(this.ConvertLengthMeasure(cp.Coordinates[0]),
			this.ConvertLengthMeasure(cp.Coordinates[1]));
		}

		/// <summary>
		/// Every length read from the file passes through here, so mLengthFactor must be set before
		/// conversion for all geometry to be scaled.
		/// </summary>
		double ConvertLengthMeasure(IfcLengthMeasure value)
		{
			return this.mLengthFactor * value.Value;
		}

		/// <summary>
		/// Two coordinates give z zero; any other count throws.
		/// </summary>
		Vector3 ConvertCartesianPoint3(IfcCartesianPoint cp)
		{
			switch (cp.Coordinates.Length)
			{
				case 3:
					return new Vector3(this.ConvertLengthMeasure(cp.Coordinates[0]),
					this.ConvertLengthMeasure(cp.Coordinates[1]),
					this.ConvertLengthMeasure(cp.Coordinates[2]));
				case 2:
					return new Vector3(this.ConvertLengthMeasure(cp.Coordinates[0]),
					this.ConvertLengthMeasure(cp.Coordinates[1]), 0);
				default:
					throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Keeps one Vertex per IfcCartesianPoint object in the map, so faces that reuse a point
		/// share its vertex.
		/// </summary>
		Vertex ConvertVertex(IfcCartesianPoint cp, Dictionary<IfcCartesianPoint, Vertex> vertexMap)
		{
			if (vertexMap.ContainsKey(cp))
				return vertexMap[cp];
			else
			{
				Vertex vertex = new Vertex(ConvertCartesianPoint3(cp));
				vertexMap.Add(cp, vertex);
				return vertex;
			}
		}

		void OrderLoops(ref List<Loop> loopList)
		{
		}

		/// <summary>
		/// Converts a face of poly loops into a Face whose loops share vertices and edges with the
		/// other faces of the same shell through the two maps.
		/// </summary>
		Face ConvertFace(IfcFace f, Dictionary<IfcCartesianPoint, Vertex> vertexMap, Dictionary<string, Edge> edgeMap)
		{
			bool calculateOuter = false;
			List<IfcFaceBound> fbList = CollectFaceBounds(f.Bounds, ref calculateOuter);
			List<Loop> loopList = new List<Loop>();
			for (int i = 0; i < fbList.Count; i++)
			{
				IfcFaceBound fb = fbList[i];
				Loop loop = null;
				IfcLoop loopi = fb.Bound;
				List<Coedge> coedgeList = new List<Coedge>();
				if (loopi is IfcPolyLoop)
				{
					IfcPolyLoop polyLoop = loopi as IfcPolyLoop;
					// A bound with Orientation false is reversed in place and marked true. This
					// changes the IFC data itself, so later passes see the bound as forward.
					if (!fb.Orientation)
					{
						fb.Orientation = true;
						polyLoop.Polygon = polyLoop.Polygon.Reverse<IfcCartesianPoint>().ToArray<IfcCartesianPoint>();
					}
					for (int j = 0; j < polyLoop.Polygon.Length; j++)
					{
						IfcCartesianPoint v0 = polyLoop.Polygon[j];
						IfcCartesianPoint v1 = polyLoop.Polygon[(j + 1) % polyLoop.Polygon.Length];
						// Edges are keyed by the entity numbers of their end points, smaller
						// first, so both faces that run along the same segment find the same edge.
						// For points #5 and #9 the key is 5-9, and the edge runs from #5 to #9.
						IfcCartesianPoint minVtx = v0.Number < v1.Number ? v0 : v1;
						IfcCartesianPoint maxVtx = v0.Number > v1.Number ? v0 : v1;
						Vertex vtx0 = ConvertVertex(minVtx, vertexMap);
						Vertex vtx1 = ConvertVertex(maxVtx, vertexMap);
						string key = string.Format("{0}-{1}", minVtx.Number, maxVtx.Number);
						Edge edge = null;
						if (edgeMap.ContainsKey(key))
							edge = edgeMap[key];
						else
						{
							edge = new Edge(vtx0, vtx1);
							edgeMap.Add(key, edge);
						}
						Coedge coedge = null;
						// The coedge is Positive when the loop runs from the lower-numbered point
						// to the higher one, and Negative otherwise. An edge gets at most one
						// coedge in each direction. If the needed direction is already taken, as
						// when a third face reaches the same segment, a new edge with the same key
						// replaces the old one in the map and takes the coedge.
						if ((v0 == minVtx) == fb.Orientation)
						{
							if (edge.ForwardCoedge == null)
								coedge = new Coedge(loop, edge, Coedge.Direction.Positive);
							else
							{
								edgeMap.Remove(key);
								edge = new Edge(vtx0, vtx1);
								edgeMap.Add(key, edge);
								coedge = new Coedge(loop, edge, Coedge.Direction.Positive);
							}
						}
						else
						{
							if (edge.ReversedCoedge == null)
								coedge = new Coedge(loop, edge, Coedge.Direction.Negative);
							else
							{
								edgeMap.Remove(key);
								edge = new Edge(vtx0, vtx1);
								edgeMap.Add(key, edge);
								coedge = new Coedge(loop, edge, Coedge.Direction.Negative);
							}
						}
						coedgeList.Add(coedge);
					}
				}
				else
				{
					throw new NotImplementedException();
				}
				loop = new Loop(coedgeList.ToArray());
				loopList.Add(loop);
			}
			if (calculateOuter)
				this.OrderLoops(ref loopList);

			Plane plane = null;

			// The face plane passes through the first point of the first loop, normally the outer
			// one, with the normal CalculateNormal gives for that loop's start points. A face with
			// no bounds gets a null plane.
			if (loopList.Count > 0)
			{
				List<Vector3> loopPlaneTestPointList = new List<Vector3>();
				foreach (Coedge coedge in loopList[0].CoedgeList)
				{
					loopPlaneTestPointList.Add(coedge.StartVertex.Position);
				}
				Vector3 dummy = loopList[0].CoedgeList[0].StartVertex.Position;
				Vector3 loopPlaneNormal = TALLENEX.Shared.Geometry.Functions.CalculateNormal(loopPlaneTestPointList);
				plane = new Plane(loopPlaneTestPointList[0], loopPlaneNormal);
			}
			Face face = new Face(plane, loopList.ToArray());
			return face;
		}

		/// <summary>
		/// Makes bound orientations agree across a shell given as IFC faces. Edges used more than
		/// twice are treated as non-manifold and never link faces. The directed edges of the first
		/// unprocessed face seed a boundary list. MakeShellConsistent keeps absorbing faces that
		/// share a boundary edge until a pass adds none, and OrientShell then turns that connected
		/// group outward. This repeats until every face belongs to a group.
		/// </summary>
		void FixShell(IfcFace[] faceArray)
		{
			//Find all edges that are used by more than 2 coedges
			Dictionary<Tuple<int, int>, int> coedgeCount = new Dictionary<Tuple<int, int>, int>();
			foreach (IfcFace face in faceArray)
			{
				foreach (IfcFaceBound bound in face.Bounds)
				{
					IfcLoop loop = bound.Bound;
					if (loop is IfcPolyLoop)
					{
						IfcPolyLoop polyLoop = loop as IfcPolyLoop;
						for (int i = 0; i < polyLoop.Polygon.Length; i++)
						{
							int nexti = (i + 1) % polyLoop.Polygon.Length;
							int p0 = polyLoop.Polygon[i].Number;
							int p1 = polyLoop.Polygon[nexti].Number;
							// Counts are kept per undirected edge, keyed by the smaller then the
							// larger point number, so #9→#5 and #5→#9 count together.
							Tuple<int, int> tuple = new Tuple<int, int>(Math.Min(p0, p1), Math.Max(p0, p1));
							if (coedgeCount.ContainsKey(tuple))
							{
								coedgeCount[tuple] = coedgeCount[tuple] + 1;
							}
							else
							{
								coedgeCount[tuple] = 1;
							}
						}
					}
				}
			}
			List<Tuple<int, int>> nonManifoldCoedges = new List<Tuple<int, int>>();
			foreach (Tuple<int, int> key in coedgeCount.Keys)
			{
				if (coedgeCount[key] > 2)
				{
					nonManifoldCoedges.Add(key);
				}
			}
			List<IfcFace> unconnectedFaces = new List<IfcFace>(faceArray);
			List<Tuple<int, int>> coedges = new List<Tuple<int, int>>();
			do
			{
				int nl = 0;
				List<IfcFace> faceList = new List<IfcFace>();
				IfcFace seedFace = unconnectedFaces[0];
				faceList.Add(seedFace);
				foreach (var coedge in this.GetCoedges(seedFace))
				{
					Tuple<int, int> edge = new Tuple<int, int>(Math.Min(coedge.Item1, coedge.Item2), Math.Max(coedge.Item1, coedge.Item2));
					if (!nonManifoldCoedges.Contains(edge))
						coedges.Add(coedge);
				}
				unconnectedFaces.RemoveAt(0);
				do
				{
					nl = unconnectedFaces.Count;
					faceList.AddRange(this.MakeShellConsistent(coedges, unconnectedFaces, nonManifoldCoedges));
				} while (nl > unconnectedFaces.Count);
				OrientShell(faceList);
			} while (unconnectedFaces.Count > 0);
		}

		/// <summary>
		/// Flips every bound in the group when the group faces inward. The point with the largest x
		/// must lie on the outside, so an outward face there has a normal with positive x. Of the
		/// loops through that point, the normal whose x part is largest in size decides; if that x
		/// part is negative, all orientations are reversed. On ties, the first point reaching the
		/// maximum is used.
		/// </summary>
		void OrientShell(List<IfcFace> faceList)
		{
			//Find the face associated with the point on the boundary 
			//that has the largest x - coordinate
			int entityNumber = 0;
			double maxX = double.MinValue;
			List<IfcCartesianPoint[]> polygonArray = new List<IfcCartesianPoint[]>();
			foreach (IfcFace face in faceList)
			{
				foreach (IfcFaceBound bound in face.Bounds)
				{
					if (bound.Bound is IfcPolyLoop)
					{
						IfcPolyLoop polyLoop = bound.Bound as IfcPolyLoop;
						foreach (IfcCartesianPoint point in polyLoop.Polygon)
						{
							double x = this.ConvertLengthMeasure(point.Coordinates[0]);
							if (x > maxX)
							{
								entityNumber = point.Number;
								maxX = x;
							}
						}
					}
				}
			}

			//Calculate the face normal on this face
			//If the postive x is the outward normal then
			//This shell observes the right hand rule otherwise
			//It observes the left hand rule
			double maxDp = 0;
			foreach (IfcFace face in faceList)
			{
				foreach (IfcFaceBound bound in face.Bounds)
				{
					if (bound.Bound is IfcPolyLoop)
					{
						IfcPolyLoop polyLoop = bound.Bound as IfcPolyLoop;
						// The polygon is read in its effective direction, so the normal reflects
						// the current Orientation flag.
						IfcCartesianPoint[] polygon = bound.Orientation ? polyLoop.Polygon : polyLoop.Polygon.Reverse<IfcCartesianPoint>().ToArray<IfcCartesianPoint>();
						bool hasFacet = false;
						foreach (IfcCartesianPoint point in polygon)
						{
							if (point.Number == entityNumber)
							{
								hasFacet = true;
								break;
							}
						}

						if (hasFacet)
						{
							List<Vector3> pointList = new List<Vector3>();
							foreach (IfcCartesianPoint point in polygon)
							{
								pointList.Add(ConvertCartesianPoint3(point));
							}
							Vector3 normal = TALLENEX.Shared.Geometry.Functions.CalculateNormal(pointList);
							double dp = normal % Vector3.XAxis;
							if (Math.Abs(dp) > Math.Abs(maxDp))
								maxDp = dp;
						}
					}
				}
			}

			if (maxDp < 0)
			{
				foreach (IfcFace face in faceList)
				{
					foreach (IfcFaceBound bound in face.Bounds)
					{
						bound.Orientation = !bound.Orientation;
					}
				}
			}
		}

		/// <summary>
		/// Lists the directed point-number pairs of each loop in its effective direction, closing
		/// back to the first point: #1,#2,#3 gives (1,2), (2,3) and (3,1).
		/// </summary>
		List<Tuple<int, int>> GetCoedges(IfcFace face)
		{
			List<Tuple<int, int>> coedgeList = new List<Tuple<int, int>>();
			foreach (IfcFaceBound bound in face.Bounds)
			{
				IfcLoop loop = bound.Bound;
				if (loop is IfcPolyLoop)
				{
					IfcPolyLoop polyLoop = loop as IfcPolyLoop;
					IfcCartesianPoint[] polygon = bound.Orientation ? polyLoop.Polygon : polyLoop.Polygon.Reverse<IfcCartesianPoint>().ToArray<IfcCartesianPoint>();
					for (int i = 0; i < polygon.Length; i++)
					{
						int p0 = polygon[i].Number;
						int p1 = polygon[(i + 1) % polygon.Length].Number;
						coedgeList.Add(new Tuple<int, int>(p0, p1));
					}
				}
			}
			return coedgeList;
		}

		/// <summary>
		/// Adds to the group each face that shares an edge with the current boundary. If an edge in
		/// the polygon's stored order matches a boundary pair, the face must run the other way, so
		/// Orientation becomes false; if the reversed pair matches, Orientation becomes true. When
		/// several edges match, the last one sets the flag. Each absorbed face's paired edges are
		/// removed from the boundary and its other edges added, unless non-manifold, so faces later
		/// in the same pass can already link to it.
		/// </summary>
		List<IfcFace> MakeShellConsistent(List<Tuple<int, int>> coedgeList, List<IfcFace> unconnectedFaces, List<Tuple<int, int>> nonManifoldEdges)
		{
			//Faces are added to this list that contain boundaries that are consistent with
			//the coedge list
			List<IfcFace> faceList = new List<IfcFace>();
			foreach (IfcFace face in unconnectedFaces)
			{
				//consistent is true if the face contains any coedges that are in the coedgeList
				bool consistent = false;
				foreach (IfcFaceBound bound in face.Bounds)
				{
					if (bound.Bound is IfcPolyLoop)
					{
						IfcPolyLoop polyLoop = bound.Bound as IfcPolyLoop;
						for (int i = 0; i < polyLoop.Polygon.Length; i++)
						{
							int nexti = (i + 1) % polyLoop.Polygon.Length;
							int p0 = polyLoop.Polygon[i].Number;
							int p1 = polyLoop.Polygon[nexti].Number;
							Tuple<int, int> tupleEntityNumber = new Tuple<int, int>(p0, p1);
							if (coedgeList.Contains(tupleEntityNumber))
							{
								bound.Orientation = false;
								consistent = true;
							}
							else
							{
								tupleEntityNumber = new Tuple<int, int>(p1, p0);
								if (coedgeList.Contains(tupleEntityNumber))
								{
									bound.Orientation = true;
									consistent = true;
								}
							}
						}
					}
				}

				//If the face is consistent then add to the face list, remove from unconnected faces
				//then remove the coedges from the consistent face from the coedge list
				if (consistent)
				{
					faceList.Add(face);
					List<Tuple<int, int>> faceCoedgeList = this.GetCoedges(face);
					foreach (var edge in faceCoedgeList)
					{
						Tuple<int, int> revTupleEntityNumber = new Tuple<int, int>(edge.Item2, edge.Item1);
						if (coedgeList.Contains(revTupleEntityNumber))
							coedgeList.Remove(revTupleEntityNumber);
						else
						{
							Tuple<int, int> edgeTuple = new Tuple<int, int>(Math.Min(edge.Item1, edge.Item2), Math.Max(edge.Item1, edge.Item2));
							if (!nonManifoldEdges.Contains(edgeTuple))
								coedgeList.Add(edge);
						}
					}
				}
			}
			foreach (IfcFace face in faceList)
				unconnectedFaces.Remove(face);

			return faceList;
		}

		/// <summary>
		/// Each face set gets its own vertex and edge maps, so faces share topology within a shell
		/// but never across shells.
		/// </summary>
		Shell ConvertConnectedFaceSet(IfcConnectedFaceSet connectedFaceSet)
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

		/// <summary>
		/// A faceted brep becomes one lump with one shell. The null matrix means no transform
		/// beyond the element placement.
		/// </summary>
		Tuple<BrepSolid, Matrix4?> ConvertFacetedBrep(IfcFacetedBrep facetedBrep)
		{
			Shell shell = ConvertConnectedFaceSet(((IfcManifoldSolidBrep)(facetedBrep)).Outer);
			if (shell != null)
			{
				Lump lump = new Lump(new Shell[] { shell });
				BrepSolid brep = new BrepSolid(lump);
				return new Tuple<BrepSolid, Matrix4?>(brep, null);
			}
			return null;
		}

		/// <summary>
		/// Each connected face set becomes a shell of one lump; with no shells the result is null.
		/// </summary>
		Tuple<BrepSolid, Matrix4?> ConvertFaceBasedSurfaceModel(IfcFaceBasedSurfaceModel fbsm)
		{
			List<Shell> shellList = new List<Shell>();
			foreach (IfcConnectedFaceSet connectedFaceSet in fbsm.FbsmFaces)
			{
				Shell shell = ConvertConnectedFaceSet(connectedFaceSet);
				if (shell != null)
					shellList.Add(shell);
			}
			if (shellList.Count > 0)
			{
				Lump lump = new Lump(shellList.ToArray());
				BrepSolid brep = new BrepSolid(lump);
				return new Tuple<BrepSolid, Matrix4?>(brep, null);
			}
			return null;
		}

		/// <summary>
		/// Turns composite curve segments into coedges. Each polyline segment makes one edge per
		/// point pair, with new vertices for each edge. A segment used against its sense is walked
		/// backwards with Negative coedges, so P0,P1,P2 gives edges P1→P2 then P0→P1, traversed
		/// from P2 to P0. Each trimmed curve gives one edge, and other segment kinds throw.
		/// </summary>
		List<Coedge> ConvertCompositeCurve(IfcCompositeCurve cc, bool connectEdges)
		{
			List<Coedge> coedgeList = new List<Coedge>();
			foreach (IfcCompositeCurveSegment ccs in cc.Segments)
			{
				if (ccs.ParentCurve is IfcPolyline)
				{
					IfcPolyline polyline = ccs.ParentCurve as IfcPolyline;
					if (ccs.SameSense)
					{
						for (int i = 0; i < polyline.Points.Length - 1; i++)
						{
							Vertex v0 = new Vertex(ConvertCartesianPoint3(polyline.Points[i]));
							Vertex v1 = new Vertex(ConvertCartesianPoint3(polyline.Points[i + 1]));
							Edge edge = new Edge(v0, v1);
							Coedge coedge = new Coedge(null, edge, Coedge.Direction.Positive);
							coedgeList.Add(coedge);
						}
					}
					else
					{
						for (int i = polyline.Points.Length - 1; i > 0; i--)
						{
							Vertex v0 = new Vertex(ConvertCartesianPoint3(polyline.Points[i - 1]));
							Vertex v1 = new Vertex(ConvertCartesianPoint3(polyline.Points[i]));
							Edge edge = new Edge(v0, v1);
							Coedge coedge = new Coedge(null, edge, Coedge.Direction.Negative);
							coedgeList.Add(coedge);
						}
					}
				}
				else if (ccs.ParentCurve is IfcTrimmedCurve)
				{
					Edge edge = ConvertTrimmedCurve(ccs.ParentCurve as IfcTrimmedCurve);
					Coedge coedge = ccs.SameSense
					? new Coedge(null, edge, Coedge.Direction.Positive)
					: new Coedge(null, edge, Coedge.Direction.Negative);
					coedgeList.Add(coedge);
				}
				else
				{
					throw new NotImplementedException();
				}
			}

			// When joining, the curve is treated as closed. Each coedge's end, and the last one's
			// end with the first one's start, must be within 0.5 model units (squared distance
			// below 0.25). The next coedge then takes the previous end vertex as its start, so the
			// two share one Vertex; a Negative coedge starts at its edge's end vertex, which is
			// why that vertex is the one replaced. A larger gap throws.
			if (connectEdges)
			{
				for (int i = 0; i < coedgeList.Count; i++)
				{
					Coedge coedge1 = coedgeList[i];
					Coedge coedge2 = coedgeList[(i + 1) % coedgeList.Count];
					if ((coedge1.EndVertex.Position - coedge2.StartVertex.Position).LengthSquared() < 0.25)
					{
						if (coedge2.Orientation == Coedge.Direction.Positive)
							coedge2.Edge.StartVertex = coedge1.EndVertex;
						else
							coedge2.Edge.EndVertex = coedge1.EndVertex;
					}
					else
						throw new Exception("sequential curves not connected in composite curve");
				}
			}

			return coedgeList;
		}

		/// <summary>
		/// Returns the first trimming value of the preferred kind, Cartesian point or parameter.
		/// With no match, or with any other preference, it returns the first value of any kind.
		/// </summary>
		IfcTrimmingSelect GetTrimmingValue(IfcTrimmingPreference pref, IfcTrimmingSelect[] values)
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
		/// Builds a planar profile face in model units for swept solids. Parameterized profiles are
		/// built by Construct in their own frame and moved by their Position, and named hollow, I,
		/// T, L and U profiles are also registered on the model. Arbitrary, centre-line, derived
		/// and composite profiles are handled by kind, the last two by recursion. Unsupported kinds
		/// throw with their type name.
		/// </summary>
		Face ConvertProfileDef(IfcProfileDef pd)
		{
			if (pd == null)
				throw new NullReferenceException("missing profile definition in swept area solid");

			Face profileFace = null;
			if (pd is IfcParameterizedProfileDef)
			{
				// The profile name is kept for the ProfileDefName attribute. It is cleared below
				// when the profile is moved off its own origin.
				if (pd.ProfileName.HasValue)
					mProfileDefName = pd.ProfileName.Value.Value;

				IfcParameterizedProfileDef ppd = pd as IfcParameterizedProfileDef;
				if (ppd is IfcRectangleHollowProfileDef)
				{
					IfcRectangleHollowProfileDef rhpd = ppd as IfcRectangleHollowProfileDef;
					double xDim = this.ConvertLengthMeasure(rhpd.XDim.Value);
					double yDim = this.ConvertLengthMeasure(rhpd.YDim.Value);
					double thickness = this.ConvertLengthMeasure(rhpd.WallThickness.Value);
					double innerfilletRadius = 0;
					if (rhpd.InnerFilletRadius.HasValue)
						innerfilletRadius = this.ConvertLengthMeasure(rhpd.InnerFilletRadius.Value.Value);
					double outerFilletRadius = 0;
					if (rhpd.OuterFilletRadius.HasValue)
						outerFilletRadius = this.ConvertLengthMeasure(rhpd.OuterFilletRadius.Value.Value);
					Construct.MakeRectangleHollowFace(xDim, yDim, thickness, innerfilletRadius, outerFilletRadius, out profileFace);
					// A named hollow rectangle is also registered on the model with its sizes.
					// Rectangle, circle and C profiles are never registered.
					if (ppd.ProfileName.HasValue && !string.IsNullOrEmpty(ppd.ProfileName.Value.Value))
					{
						RHSProfile profile = new RHSProfile(ppd.ProfileName.Value.Value);
						profile.Height = yDim;
						profile.Width = xDim;
						profile.Thickness = thickness;
						profile.InnerFilletRadius = innerfilletRadius;
						profile.OuterFilletRadius = outerFilletRadius;
						mModel.AddProfile(profile);
					}
				}
				else if (ppd is IfcRectangleProfileDef)
				{
					IfcRectangleProfileDef rpd = ppd as IfcRectangleProfileDef;
					Construct.MakeRectangleFace(this.ConvertLengthMeasure(rpd.XDim.Value), this.ConvertLengthMeasure(rpd.YDim.Value), out profileFace);
				}
				else if (ppd is IfcCircleHollowProfileDef)
				{
					IfcCircleHollowProfileDef chpd = ppd as IfcCircleHollowProfileDef;
					double radius = this.ConvertLengthMeasure(chpd.Radius.Value);
					double thickness = this.ConvertLengthMeasure(chpd.WallThickness.Value);
					Construct.MakeCircleHollowFace(radius, thickness, out profileFace);
					if (ppd.ProfileName.HasValue && !string.IsNullOrEmpty(ppd.ProfileName.Value.Value))
					{
						CHSProfile profile = new CHSProfile(ppd.ProfileName.Value.Value);
						profile.OuterRadius = radius;
						profile.Thickness = thickness;
						mModel.AddProfile(profile);
					}
				}
				else if (ppd is IfcCircleProfileDef)
				{
					IfcCircleProfileDef cpd = ppd as IfcCircleProfileDef;
					Construct.MakeCircleFace(this.ConvertLengthMeasure(cpd.Radius.Value), out profileFace);
				}
				else if (ppd is IfcIShapeProfileDef)
				{
					IfcIShapeProfileDef ispd = ppd as IfcIShapeProfileDef;
					double filletRadius = 0;
					if (ispd.FilletRadius.HasValue)
						filletRadius = this.ConvertLengthMeasure(ispd.FilletRadius.Value.Value);
					double overallDepth = this.ConvertLengthMeasure(ispd.OverallDepth.Value);
					double overallWidth = this.ConvertLengthMeasure(ispd.OverallWidth.Value);
					double flangeThickness = this.ConvertLengthMeasure(ispd.FlangeThickness.Value);
					double webThickness = this.ConvertLengthMeasure(ispd.WebThickness.Value);
					Construct.MakeIShapeFace(overallDepth, overallWidth, flangeThickness, webThickness, filletRadius, 0, 0, out profileFace);
					if (ppd.ProfileName.HasValue && !string.IsNullOrEmpty(ppd.ProfileName.Value.Value))
					{
						IProfile profile = new IProfile(ppd.ProfileName.Value.Value);
						profile.Depth = overallDepth;
						profile.Width = overallWidth;
						profile.FlangeThickness = flangeThickness;
						profile.WebThickness = webThickness;
						profile.FilletRadius = filletRadius;
						mModel.AddProfile(profile);
					}
				}
				else if (ppd is IfcEllipseProfileDef)
				{
					string message = string.Format("Not yet implemented {0} in ConvertProfileDef", ppd.GetType().Name);
					throw new NotImplementedException(message);
				}
				else if (ppd is IfcTShapeProfileDef)
				{
					IfcTShapeProfileDef tspd = ppd as IfcTShapeProfileDef;
					double depth = this.ConvertLengthMeasure(tspd.Depth.Value);
					double flangeWidth = this.ConvertLengthMeasure(tspd.FlangeWidth.Value);
					double webThickness = this.ConvertLengthMeasure(tspd.WebThickness.Value);
					double flangeThickness = this.ConvertLengthMeasure(tspd.FlangeThickness.Value);
					double filletRadius = 0;
					if (tspd.FilletRadius.HasValue)
						filletRadius = this.ConvertLengthMeasure(tspd.FilletRadius.Value.Value);
					double flangeEdgeRadius = 0;
					if (tspd.FlangeEdgeRadius.HasValue)
						flangeEdgeRadius = this.ConvertLengthMeasure(tspd.FlangeEdgeRadius.Value.Value);
					double webEdgeRadius = 0;
					if (tspd.WebEdgeRadius.HasValue)
						webEdgeRadius = this.ConvertLengthMeasure(tspd.WebEdgeRadius.Value.Value);
					double webSlope = 0;
					if (tspd.WebSlope.HasValue)
					{
						// Slopes come in the model's angle unit: the factor makes degrees, π/180
						// makes radians, and the tangent is passed on. A web slope of 5 degrees
						// with factor 1 gives tan(0.0873) ≈ 0.0875.
						double angle = tspd.WebSlope.Value.Value * (this.mPlaneAngleFactor) * Math.PI / 180;
						webSlope = Math.Tan(angle);
					}
					double flangeSlope = 0;
					if (tspd.FlangeSlope.HasValue)
					{
						double angle = tspd.FlangeSlope.Value.Value * (this.mPlaneAngleFactor) * Math.PI / 180;
						flangeSlope = Math.Tan(angle);
					}
					Construct.MakeTShapeFace(depth, flangeWidth, webThickness, flangeThickness, filletRadius, flangeEdgeRadius, webEdgeRadius, webSlope, flangeSlope, out profileFace);

					if (ppd.ProfileName.HasValue && !string.IsNullOrEmpty(ppd.ProfileName.Value.Value))
					{
						TProfile profile = new TProfile(ppd.ProfileName.Value.Value);
						profile.Depth = depth;
						profile.FlangeWidth = flangeWidth;
						profile.WebThickness = webThickness;
						profile.FlangeThickness = flangeThickness;
						profile.FilletRadius = filletRadius;
						profile.FlangeEdgeRadius = flangeEdgeRadius;
						profile.FlangeSlope = flangeSlope;
						mModel.AddProfile(profile);
					}
				}
				else if (ppd is IfcLShapeProfileDef)
				{
					IfcLShapeProfileDef lhpd = ppd as IfcLShapeProfileDef;
					double depth = this.ConvertLengthMeasure(lhpd.Depth.Value);
					// A missing leg width means an equal-legged angle, so the width takes the
					// depth.
					double width = depth;
					if (lhpd.Width.HasValue)
						width = this.ConvertLengthMeasure(lhpd.Width.Value.Value);
					double tck = this.ConvertLengthMeasure(lhpd.Thickness.Value);
					double filletRadius = 0;
					if (lhpd.FilletRadius.HasValue)
						filletRadius = this.ConvertLengthMeasure(lhpd.FilletRadius.Value.Value);
					double edgeRadius = 0;
					if (lhpd.EdgeRadius.HasValue)
						edgeRadius = this.ConvertLengthMeasure(lhpd.EdgeRadius.Value.Value);
					double slope = 0;
					if (lhpd.LegSlope.HasValue)
					{
						double angle = lhpd.LegSlope.Value.Value * (this.mPlaneAngleFactor) * Math.PI / 180;
						slope = Math.Tan(angle);
					}

					Construct.MakeLShapeFace(depth, width, tck, filletRadius, edgeRadius, slope, out profileFace);

					if (ppd.ProfileName.HasValue && !string.IsNullOrEmpty(ppd.ProfileName.Value.Value))
					{
						LProfile profile = new LProfile(ppd.ProfileName.Value.Value);
						profile.Depth = depth;
						profile.Width = width;
						profile.Thickness = tck;
						profile.FilletRadius = filletRadius;
						profile.EdgeRadius = edgeRadius;
						profile.LegSlope = slope;
						mModel.AddProfile(profile);
					}
				}
				else if (ppd is IfcUShapeProfileDef)
				{
					IfcUShapeProfileDef ufd = ppd as IfcUShapeProfileDef;
					double depth = this.ConvertLengthMeasure(ufd.Depth.Value);
					double flangeWidth = this.ConvertLengthMeasure(ufd.FlangeWidth.Value);
					double webThickness = this.ConvertLengthMeasure(ufd.WebThickness.Value);
					double flangeThickness = this.ConvertLengthMeasure(ufd.FlangeThickness.Value);
					double filletRadius = 0;
					if (ufd.FilletRadius.HasValue)
						filletRadius = this.ConvertLengthMeasure(ufd.FilletRadius.Value.Value);
					double edgeRadius = 0;
					if (ufd.EdgeRadius.HasValue)
						edgeRadius = this.ConvertLengthMeasure(ufd.EdgeRadius.Value.Value);
					double flangeSlope = 0;
					if (ufd.FlangeSlope.HasValue)
					{
						double angle = ufd.FlangeSlope.Value.Value * (this.mPlaneAngleFactor) * Math.PI / 180;
						flangeSlope = Math.Tan(angle);
					}
					Construct.MakeUShapeFace(depth, flangeWidth, webThickness, flangeThickness, filletRadius, edgeRadius, flangeSlope, out profileFace);
					if (ppd.ProfileName.HasValue && !string.IsNullOrEmpty(ppd.ProfileName.Value.Value))
					{
						UProfile profile = new UProfile(ppd.ProfileName.Value.Value);
						profile.FlangeWidth = flangeWidth;
						profile.Depth = depth;
						profile.WebThickness = webThickness;
						profile.FlangeThickness = flangeThickness;
						profile.FilletRadius = filletRadius;
						profile.EdgeRadius = edgeRadius;
						profile.FlangeSlope = flangeSlope;
						mModel.AddProfile(profile);
					}
				}
				else if (ppd is IfcCShapeProfileDef)
				{
					IfcCShapeProfileDef cfd = ppd as IfcCShapeProfileDef;
					double depth = this.ConvertLengthMeasure(cfd.Depth.Value);
					double width = this.ConvertLengthMeasure(cfd.Width.Value);
					double wallThickness = this.ConvertLengthMeasure(cfd.WallThickness.Value);
					double girth = this.ConvertLengthMeasure(cfd.Girth.Value);
					double internalFilletRadius = 0;
					if (cfd.InternalFilletRadius.HasValue) internalFilletRadius = this.ConvertLengthMeasure(cfd.InternalFilletRadius.Value.Value);

					Construct.MakeCShapeFace(depth, width, wallThickness, girth, internalFilletRadius, out profileFace);
				}
				else
				{
					string message = string.Format("Not yet implemented {0} in ConvertProfileDef", pd.GetType().Name);
					throw new NotImplementedException(message);
				}
				// A profile placed anywhere but the origin with global X and Y axes loses its
				// profile name, so only profiles in their standard position are labelled.
				CoordinateSystem cs = this.ConvertAxis2Placement(ppd.Position);
				Transform.LocalToGlobal(profileFace, cs);
				if (!((cs.Origin == Vector3.Zero && cs.AxisX == Vector3.XAxis && cs.AxisY == Vector3.YAxis)))
				{
					mProfileDefName = null;
				}
			}
			else if (pd is IfcArbitraryClosedProfileDef)
			{
				IfcArbitraryClosedProfileDef acpd = pd as IfcArbitraryClosedProfileDef;
				// The outer curve is made counter-clockwise and inner curves clockwise where
				// ConvertCurveToLoop can do so. The face lies on the plane z = 0.
				Loop outerLoop = this.ConvertCurveToLoop(acpd.OuterCurve, true);
				if (acpd is IfcArbitraryProfileDefWithVoids)
				{
					IfcArbitraryProfileDefWithVoids apdwv = acpd as IfcArbitraryProfileDefWithVoids;
					List<Loop> loopList = new List<Loop>();
					loopList.Add(outerLoop);
					foreach (IfcCurve c in apdwv.InnerCurves)
					{
						Loop loop = this.ConvertCurveToLoop(c, false);
						loopList.Add(loop);
					}
					profileFace = new Face(new Plane(Vector3.Zero, Vector3.ZAxis), loopList.ToArray());
				}
				else
				{
					profileFace = new Face(new Plane(Vector3.Zero, Vector3.ZAxis), new Loop[] { outerLoop });
				}
			}
			else if (pd is IfcCenterLineProfileDef)
			{
				IfcCenterLineProfileDef cpd = pd as IfcCenterLineProfileDef;
				if (cpd.Curve is IfcPolyline)
				{
					Vector2[] polyline = ConvertPolyline(cpd.Curve as IfcPolyline);
					Loop loop = null;
					// A centre-line profile is the polyline thickened by the converted thickness
					// into one closed loop.
					Construct.MakeThickPolylineLoop(polyline, ConvertLengthMeasure(cpd.Thickness.Value), out loop);
					profileFace = new Face(new Plane(Vector3.Zero, Vector3.ZAxis), new Loop[] { loop });
				}
				else
				{
					string message = string.Format("Not yet implemented {0} curve for IfcCenterLineProfileDef in ConvertProfileDef", cpd.Curve.GetType().Name);
					throw new NotImplementedException(message);
				}
			}
			else if (pd is IfcDerivedProfileDef)
			{
				IfcDerivedProfileDef dpd = pd as IfcDerivedProfileDef;
				// A derived profile converts its parent first, then applies the operator's
				// rotation, scale and translation to the face.
				profileFace = this.ConvertProfileDef(dpd.ParentProfile);
				Matrix4 m = ConvertCartesianTransformationOperator(dpd.Operator);
				profileFace.Transform(m);
			}
			else if (pd is IfcCompositeProfileDef)
			{
				// A composite profile gathers every loop of every sub-profile into one face on z =
				// 0, without sorting outer loops from inner ones.
				IfcCompositeProfileDef cpd = pd as IfcCompositeProfileDef;
				List<Loop> profileFaceHolesList = new List<Loop>();
				foreach (IfcProfileDef profileDef in cpd.Profiles)
				{
					Face face = this.ConvertProfileDef(profileDef);
					profileFaceHolesList.AddRange(face.LoopList);
				}
				profileFace = new Face(new Plane(Vector3.Zero, Vector3.ZAxis), profileFaceHolesList.ToArray());
			}
			else
			{
				string message = string.Format("Not yet implemented {0} in ConvertProfileDef", pd.GetType().Name);
				throw new NotImplementedException(message);
			}
			return profileFace;
		}

		/// <summary>
		/// Makes a profile loop from a curve. Polyline windings are normalized: outer loops become
		/// counter-clockwise and inner loops clockwise, so an outer square listed clockwise is
		/// reversed. Composite curves are joined into a closed chain in their given direction.
		/// Circles are built by Construct and moved by their position, and the face's first loop is
		/// taken. Other curves throw.
		/// </summary>
		Loop ConvertCurveToLoop(IfcCurve curve, bool isOuter)
		{
			Loop loop = null;
			if (curve is IfcPolyline)
			{
				IfcPolyline polyline = curve as IfcPolyline;
				Vector2[] polyPoints = new Vector2[polyline.Points.Length];
				for (int j = 0; j < polyline.Points.Length; j++)
				{
					polyPoints[j] = ConvertCartesianPoint2(polyline.Points[j]);
				}
				if (isOuter && polyPoints.IsClockwise())
				{
					polyPoints = polyPoints.Reverse().ToArray();
				}
				else if (!isOuter && !polyPoints.IsClockwise())
				{
					//for inner curves, holes should be clockwise
					polyPoints = polyPoints.Reverse().ToArray();
				}
				Construct.MakePolygonLoop(polyPoints, out loop);
			}
			else if (curve is IfcCompositeCurve)
			{
				List<Coedge> coedgeList = this.ConvertCompositeCurve(curve as IfcCompositeCurve, true);
				loop = new Loop(coedgeList.ToArray());
			}
			else if (curve is IfcCircle)
			{
				IfcCircle circle = (IfcCircle)curve;
				CoordinateSystem coordSys = this.ConvertAxis2Placement(circle.Position);
				Face circleFace = null;
				Construct.MakeCircleFace(this.ConvertLengthMeasure(circle.Radius.Value), out circleFace);
				Transform.LocalToGlobal(circleFace, coordSys);
				loop = circleFace.LoopList.First();
			}
			else
			{
				throw new NotImplementedException();
			}
			return loop;
		}

		/// <summary>
		/// Sweeps the profile by the depth along the direction, in the profile's frame, and returns
		/// the position as a matrix for the caller to apply. A depth of 3 metres with length factor
		/// 1000 and direction (0,0,1) gives an extrusion of (0,0,3000).
		/// </summary>
		Tuple<BrepSolid, Matrix4?> ConvertExtrudedAreaSolid(IfcExtrudedAreaSolid eas)
		{
			BrepSolid brep = null;
			Face profileFace = this.ConvertProfileDef(eas.SweptArea);
			if (profileFace != null)
			{
				CoordinateSystem cs = this.ConvertAxis2Placement(eas.Position);
				Vector3 vec = ConvertDirection(eas.ExtrudedDirection);
				Vector3 extrusion = (this.ConvertLengthMeasure(eas.Depth.Value) * vec);
				Sweep.SweepFace(profileFace, extrusion, out brep);
				return new Tuple<BrepSolid, Matrix4?>(brep, (Matrix4)cs);
			}
			return null;
		}

		/// <summary>
		/// Builds a matrix from a transformation operator. The rotation comes from Axis1, Axis2 and
		/// their cross product, and only when both axes are given. The scale is uniform and
		/// defaults to 1, and the translation is the converted local origin.
		/// </summary>
		Matrix4 ConvertCartesianTransformationOperator(IfcCartesianTransformationOperator cto)
		{
			Matrix3 m = Matrix3.Identity;
			if ((cto.Axis1 != null) && (cto.Axis2 != null))
			{
				Vector3 vx = ConvertDirection(cto.Axis1);
				Vector3 vy = ConvertDirection(cto.Axis2);
				Vector3 vz = vx * vy;
				m = Matrix3.AxesRotation(vx, vy, vz);
			}
			double scale = 1;
			if (cto.Scale.HasValue)
				scale = cto.Scale.Value;
			Vector3 v = ConvertCartesianPoint3(cto.LocalOrigin);
			Matrix4 matrix = Matrix4.ComposeMatrix(m, new Vector3(scale, scale, scale), v);
			return matrix;
		}

		/// <summary>
		/// Converts a mapped representation once in its own frame, then places it. The matrix
		/// becomes target × inverse(mapping origin) × the representation's own matrix, so a shape
		/// drawn around its mapping origin lands at the target. If the origin cannot be inverted,
		/// the representation's result is returned unplaced. With no mapped representation the
		/// result is null.
		/// </summary>
		Tuple<BrepSolid, Matrix4?> ConvertMappedItem(IfcMappedItem mappedItem)
		{
			Tuple<BrepSolid, Matrix4?> brep = null;
			if (mappedItem.MappingSource.MappedRepresentation != null)
			{
				CoordinateSystem origin = this.ConvertAxis2Placement((mappedItem.MappingSource.MappingOrigin));
				Matrix4 targetRows = ConvertCartesianTransformationOperator(mappedItem.MappingTarget);
				brep = this.ConvertRepresentation(mappedItem.MappingSource.MappedRepresentation);
				Matrix4 composed = (Matrix4)origin;
				Matrix4 composedi;
				if (composed.GetInverseAffine(out composedi))
				{
					Matrix4 T = targetRows * composedi;
					if (brep.Item2.HasValue)
					{
						T = T * brep.Item2.Value;
					}
					brep = new Tuple<BrepSolid, Matrix4?>(brep.Item1, T);
				}
			}
			return brep;
		}

		/// <summary>
		/// Revolves the profile about the axis through Axis.Location. The angle is multiplied by
		/// the angle factor and so is passed in degrees. The position is returned as a matrix, as
		/// for extrusions.
		/// </summary>
		Tuple<BrepSolid, Matrix4?> ConvertRevolvedAreaSolid(IfcRevolvedAreaSolid ras)
		{
			Face profileFace = this.ConvertProfileDef(ras.SweptArea);
			if (profileFace != null)
			{
				Vector3 center = ConvertCartesianPoint3(ras.Axis.Location);
				Vector3 axis = this.ConvertDirection(ras.Axis.Axis);
				BrepSolid brep = null;
				Sweep.RevolveFace(profileFace, center, axis, this.mPlaneAngleFactor * ras.Angle.Value, out brep);
				CoordinateSystem cs = this.ConvertAxis2Placement(ras.Position);
				return new Tuple<BrepSolid, Matrix4?>(brep, (Matrix4)cs);
			}
			return null;
		}

		/// <summary>
		/// Picks up the operand's style colour before converting it, so nested operands can set
		/// mCurrentColor. Half-space operands give null, and other unsupported operands throw.
		/// </summary>
		Tuple<BrepSolid, Matrix4?> ConvertBooleanOperand(IfcBooleanOperand bo)
		{
			if (bo is IfcRepresentationItem)
			{
				IfcRepresentationItem ri = bo as IfcRepresentationItem;
				Color col;
				if (mRepItemColorMap.TryGetValue(ri, out col))
				{
					mCurrentColor = col;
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
				string message = string.Format("Not yet implemented {0} in ConvertBooleanOperand", bo.GetType().Name);
				throw new NotImplementedException(message);
			}
		}

		/// <summary>
		/// Both operands are converted, so either one may set the current colour or profile name;
		/// the first operand's result is returned.
		/// </summary>
		Tuple<BrepSolid, Matrix4?> ConvertBooleanResult(IfcBooleanResult br)
		{
			Tuple<BrepSolid, Matrix4?> firstOpRes = this.ConvertBooleanOperand(br.FirstOperand);
			Tuple<BrepSolid, Matrix4?> secondOpRes = this.ConvertBooleanOperand(br.SecondOperand);
			return firstOpRes;
			
		}

		/// <summary>
		/// Converts a directrix into an open chain of coedges. Composite curves are not joined, a
		/// trimmed curve gives one coedge, and a polyline gives one coedge per segment with new
		/// vertices for each.
		/// </summary>
		List<Coedge> ConvertCurveToCoedgeList(IfcCurve c)
		{
			List<Coedge> coedgeList = null;
			if (c is IfcCompositeCurve)
			{
				coedgeList = ConvertCompositeCurve(c as IfcCompositeCurve, false);
			}
			else if (c is IfcTrimmedCurve)
			{
				coedgeList = new List<Coedge>();
				Edge edge = ConvertTrimmedCurve(c as IfcTrimmedCurve);
				coedgeList.Add(new Coedge(null, edge, Coedge.Direction.Positive));
			}
			else if (c is IfcPolyline)
			{
				coedgeList = new List<Coedge>();
				IfcPolyline polyline = c as IfcPolyline;
				for (int i = 0; i < polyline.Points.Length - 1; i++)
				{
					Vertex v0 = new Vertex(ConvertCartesianPoint3(polyline.Points[i]));
					Vertex v1 = new Vertex(ConvertCartesianPoint3(polyline.Points[i + 1]));
					Edge edge = new Edge(v0, v1);
					Coedge coedge = new Coedge(null, edge, Coedge.Direction.Positive);
					coedgeList.Add(coedge);
				}
			}
			else
			{
				string message = string.Format("Not yet implemented {0} in ConvertCurveToCoedgeList", c.GetType().Name);
				throw new NotImplementedException(message);
			}
			return coedgeList;
		}

		Vector2[] ConvertPolyline(IfcPolyline p)
		{
			Vector2[] polyPoints = new Vector2[p.Points.Length];
			for (int j = 0; j < p.Points.Length; j++)
			{
				polyPoints[j] = ConvertCartesianPoint2(p.Points[j]);
			}
			return polyPoints;
		}

		/// <summary>
		/// Sweeps a circle of the given radius along the directrix. The result is already in the
		/// element's frame, so the matrix is null.
		/// </summary>
		Tuple<BrepSolid, Matrix4?> ConvertSweptDiskSolid(IfcSweptDiskSolid sds)
		{
			BrepSolid brep = null;
			List<Coedge> coedgeList = ConvertCurveToCoedgeList(sds.Directrix);
			Face outline = null;
			Construct.MakeCircleFace(ConvertLengthMeasure(sds.Radius.Value), out outline);
			Sweep.SweepAlongPaths(outline, coedgeList, out brep);
			return new Tuple<BrepSolid, Matrix4?>(brep, null);
		}

		CoordinateSystem ConvertPlaneToCoordinateSystem(IfcPlane p)
		{
			return ConvertAxis2Placement(p.Position);
		}

		/// <summary>
		/// Sweeps the profile along a directrix on a planar reference surface. A polyline directrix
		/// reuses each end vertex as the next start, so the path is connected; a trimmed curve
		/// gives a one-edge path. Other surfaces or directrices throw. The solid's Position is
		/// returned as its matrix.
		/// </summary>
		Tuple<BrepSolid, Matrix4?> ConvertSurfaceCurveSweptAreaSolid(IfcSurfaceCurveSweptAreaSolid scsas)
		{
			BrepSolid brep = null;
			Face profileFace = this.ConvertProfileDef(scsas.SweptArea);
			List<Coedge> coedgeList = null;
			if (scsas.ReferenceSurface is IfcPlane)
			{
				CoordinateSystem cs = this.ConvertPlaneToCoordinateSystem(scsas.ReferenceSurface as IfcPlane);
				if (scsas.Directrix is IfcPolyline)
				{
					IfcCartesianPoint[] pta = (scsas.Directrix as IfcPolyline).Points;
					coedgeList = new List<Coedge>();
					Vertex vtx0 = null;
					for (int i = 0; i < pta.Length; i++)
					{
						Vector3 x = ConvertCartesianPoint3(pta[i]);
						Vertex vtx1 = new Vertex(x);
						if (vtx0 != null)
						{
							Edge edge = new Edge(vtx0, vtx1);
							coedgeList.Add(new Coedge(null, edge, Coedge.Direction.Positive));
						}
						vtx0 = vtx1;
					}
					Sweep.SweepAlongPaths(profileFace, coedgeList, out brep);
				}
				else if (scsas.Directrix is IfcTrimmedCurve)
				{
					Edge edge = ConvertTrimmedCurve(scsas.Directrix as IfcTrimmedCurve);
					Coedge coedge = new Coedge(null, edge, Coedge.Direction.Positive);
					coedgeList = new List<Coedge>();
					coedgeList.Add(coedge);
					Sweep.SweepAlongPaths(profileFace, coedgeList, out brep);
				}
				else
				{
					string message = string.Format("Not yet implemented {0} in ConvertSurfaceCurveSweptAreaSolid", scsas.Directrix.GetType().Name);
					throw new NotImplementedException(message);
				}
			}
			else
			{
				string message = string.Format("Not yet implemented {0} in ConvertSurfaceCurveSweptAreaSolid", scsas.ReferenceSurface.GetType().Name);
				throw new NotImplementedException(message);
			}
			return new Tuple<BrepSolid, Matrix4?>(brep, (Matrix4)this.ConvertAxis2Placement(scsas.Position));
		}

		/// <summary>
		/// Sends one item to its converter and appends the item's type name and a dot to
		/// mRepresentationType; nested items are appended first, so a mapped extrusion records
		/// IfcExtrudedAreaSolid.IfcMappedItem. The item's own colour is looked up after conversion,
		/// so it overrides a colour set by nested operands. An unstyled item leaves the current
		/// colour as it was.
		/// </summary>
		Tuple<BrepSolid, Matrix4?> ConvertRepresentationItem(IfcRepresentationItem ri)
		{
			Tuple<BrepSolid, Matrix4?> brep = null;
			if (ri is IfcFacetedBrep)
			{
				brep = ConvertFacetedBrep(ri as IfcFacetedBrep);
				mRepresentationType += "IfcFacetedBrep.";
			}
			else if (ri is IfcFaceBasedSurfaceModel)
			{
				brep = ConvertFaceBasedSurfaceModel(ri as IfcFaceBasedSurfaceModel);
				mRepresentationType += "IfcFaceBasedSurfaceModel.";
			}
			else if (ri is IfcShellBasedSurfaceModel)
			{
				brep = ConvertShellBasedSurfaceModel(ri as IfcShellBasedSurfaceModel);
				mRepresentationType += "IfcShellBasedSurfaceModel.";
			}
			else if (ri is IfcExtrudedAreaSolid)
			{
				brep = ConvertExtrudedAreaSolid(ri as IfcExtrudedAreaSolid);
				mRepresentationType += "IfcExtrudedAreaSolid.";
			}
			else if (ri is IfcMappedItem)
			{
				brep = this.ConvertMappedItem(ri as IfcMappedItem);
				mRepresentationType += "IfcMappedItem.";
			}
			else if (ri is IfcRevolvedAreaSolid)
			{
				brep = ConvertRevolvedAreaSolid(ri as IfcRevolvedAreaSolid);
				mRepresentationType += "IfcRevolvedAreaSolid.";
			}
			else if (ri is IfcBooleanResult)
			{
				brep = ConvertBooleanResult(ri as IfcBooleanResult);
				mRepresentationType += "IfcBooleanResult.";
			}
			else if (ri is IfcSweptDiskSolid)
			{
				brep = ConvertSweptDiskSolid(ri as IfcSweptDiskSolid);
				mRepresentationType += "IfcSweptDiskSolid.";
			}
			else if (ri is IfcSurfaceCurveSweptAreaSolid)
			{
				brep = ConvertSurfaceCurveSweptAreaSolid(ri as IfcSurfaceCurveSweptAreaSolid);
				mRepresentationType += "IfcSurfaceCurveSweptAreaSolid.";
			}
			else
			{
				string message = string.Format("Not yet implemented {0} in ConvertRepresentationItem", ri.GetType().Name);
				throw new NotImplementedException(message);
			}
			Color col;
			if (mRepItemColorMap.TryGetValue(ri, out col))
			{
				mCurrentColor = col;
			}
			return brep;
		}

		/// <summary>
		/// Converts every item and merges them into the first solid. Each further solid is brought
		/// into the first one's frame by inverse(first matrix) × its own matrix, or by its own
		/// matrix alone when the first has none, and its lumps are moved over. The first pair's
		/// matrix then places the whole result. If the first matrix cannot be inverted, the further
		/// solid is merged untransformed. No usable item gives null.
		/// </summary>
		Tuple<BrepSolid, Matrix4?> ConvertRepresentation(IfcRepresentation r)
		{
			List<Tuple<BrepSolid, Matrix4?>> breps = new List<Tuple<BrepSolid, Matrix4?>>();
			foreach (IfcRepresentationItem ri in r.Items)
			{
				Tuple<BrepSolid, Matrix4?> brep = ConvertRepresentationItem(ri);
				if (brep != null)
				{
					breps.Add(brep);
				}
			}
			if (breps.Count == 1)
				return breps[0];
			else if (breps.Count > 1)
			{
				Tuple<BrepSolid, Matrix4?> pair = breps[0];
				BrepSolid brep = pair.Item1;
				Matrix4? origin = pair.Item2;
				for (int i = 1; i < breps.Count; i++)
				{
					BrepSolid addBrep = breps[i].Item1;
					Matrix4? addOrigin = breps[i].Item2;
					Matrix4? adjustXform = null;
					if (origin.HasValue)
					{
						Matrix4 invOrigin;
						if (origin.Value.GetInverseAffine(out invOrigin))
						{
							if (addOrigin.HasValue)
							{
								adjustXform = invOrigin * addOrigin.Value;
							}
							else
							{
								adjustXform = invOrigin;
							}
						}
					}
					else
					{
						adjustXform = addOrigin;
					}

					if (adjustXform.HasValue)
					{
						addBrep.Transform(adjustXform.Value);
					}
					brep.MoveLumps(addBrep);
				}
				return pair;
			}
			else
				return null;
		}

		/// <summary>
		/// Scores each representation by the kind of its last recognised item: extrusions 12,
		/// faceted breps 10, surface models 9, down to polylines 2. Items of other kinds leave the
		/// score alone, so an empty or unrecognised representation scores 0. The highest score wins
		/// and ties keep the earlier one: a representation with one IfcMappedItem (5) loses to one
		/// with an IfcExtrudedAreaSolid (12).
		/// </summary>
		IfcRepresentation ChooseRepresentation(IfcProductRepresentation pr)
		{
			IfcRepresentation representation = null;
			int score = -1;
			for (int i = 0; i < pr.Representations.Length; i++)
			{
				int score2 = 0;
				for (int j = 0; j < pr.Representations[i].Items.Length; j++)
				{
					IfcRepresentationItem ri = pr.Representations[i].Items[j];
					if (ri is IfcExtrudedAreaSolid)
						score2 = 12;
					else if (ri is IfcFacetedBrep)
						score2 = 10;
					else if (ri is IfcShellBasedSurfaceModel)
						score2 = 9;
					else if (ri is IfcFaceBasedSurfaceModel)
						score2 = 9;
					else if (ri is IfcRevolvedAreaSolid)
						score2 = 7;
					else if (ri is IfcSweptDiskSolid)
						score2 = 7;
					else if (ri is IfcBooleanClippingResult)
						score2 = 6;
					else if (ri is IfcMappedItem)
						score2 = 5;
					else if (ri is IfcSurfaceCurveSweptAreaSolid)
						score2 = 4;
					else if (ri is IfcGeometricSet)
						score2 = 3;
					else if (ri is IfcPolyline)
						score2 = 2;
				}

				if (score2 > score)
				{
					score = score2;
					representation = pr.Representations[i];
				}
			}
			return representation;
		}

		/// <summary>
		/// Makes an entity for a building element, or returns null when the element is left out.
		/// Non-mechanical fasteners are dropped when welds are excluded, and mechanical fasteners
		/// when bolts are excluded. An aggregating element with no representation becomes an
		/// Assembly registered in mAssemblyMap and gives null. Otherwise the chosen representation
		/// is converted and placed. A missing representation or a failed conversion throws, and
		/// ConvertIfcList records the message.
		/// </summary>
		Entity ConvertElement(IfcElement element, bool elementIsAssembly)
		{
			if (element is IfcFastener && !(element is IfcMechanicalFastener) && mExcludeWelds
			|| element is IfcFastener && element is IfcMechanicalFastener && mExcludeBolts)
				return null;

			Entity entity = null;
			if ((element.Representation == null) && elementIsAssembly)
			{
				Assembly assembly = new Assembly(mModel);

				assembly.SetAttribute<int>("EntityNumber", element.Number);
				assembly.SetAttribute<string>("RepresentationType", mRepresentationType);
				assembly.SetAttribute<string>("ElementType", element.GetType().Name);
				assembly.SetAttribute<string>("GlobalId", element.GlobalId.Value);
				assembly.InstanceID = ToGuid(element.GlobalId.Value).ToString();

				if (element.ObjectType.HasValue)
					assembly.SetAttribute<string>("ObjectType", element.ObjectType.Value.Value);

				if (element.Name.HasValue)
					assembly.SetAttribute<string>("Name", element.Name.Value.Value);

				if (element.Description.HasValue)
					assembly.SetAttribute<string>("Description", element.Description.Value.Value);

				if (element.Tag.HasValue)
					assembly.SetAttribute<string>("Tag", element.Tag.Value.Value);

				mModel.AddAssembly(assembly);
				mAssemblyMap.Add(element, assembly);
				return null;
			}
			else
			{
				if (element.Representation == null)
				{
					throw new Exception("element has no product representation");
				}
				CoordinateSystem placement = this.ConvertObjectPlacement(element.ObjectPlacement);
				Tuple<BrepSolid, Matrix4?> brep = null;
				IfcRepresentation representation = ChooseRepresentation(element.Representation);
				if (representation != null)
				{
					brep = this.ConvertRepresentation(representation);
				}

				if ((brep == null) || (brep.Item1 == null))
				{
					throw new Exception("failed to convert the product representation");
				}
				Body body = new Body(mModel, brep.Item1, true, 0);
				// Combines the element placement with the representation's matrix when there is
				// one. A null matrix means the solid is already in the element's own frame.
				Matrix4 instanceMatrix = Matrix4.ComposeMatrix(placement.Axes, Vector3.One, placement.Origin);
				if (brep.Item2.HasValue)
				{
					instanceMatrix *= brep.Item2.Value;
				}

				entity = new Entity(mModel, body, instanceMatrix);
			}
			if (entity != null)
			{
				entity.SetAttribute<int>("EntityNumber", element.Number);
				entity.SetAttribute<string>("RepresentationType", mRepresentationType);
				entity.SetAttribute<string>("ElementType", element.GetType().Name);
				entity.SetAttribute<string>("GlobalId", element.GlobalId.Value);
				entity.SetInstanceID(ToGuid(element.GlobalId.Value).ToString());
				if (mProfileDefName != null)
				{
					entity.SetAttribute<string>("ProfileDefName", mProfileDefName);
				}
				if (element.ObjectType.HasValue)
					entity.SetAttribute<string>("ObjectType", element.ObjectType.Value.Value);

				if (element.Name.HasValue)
					entity.SetAttribute<string>("Name", element.Name.Value.Value);

				if (element.Description.HasValue)
					entity.SetAttribute<string>("Description", element.Description.Value.Value);

				if (element.Tag.HasValue)
					entity.SetAttribute<string>("Tag", element.Tag.Value.Value);

				// A style colour found during conversion wins; otherwise the colour comes from the
				// IFC type name.
				if (mCurrentColor.HasValue)
					entity.SetInitialColor(mCurrentColor.Value);
				else
					entity.SetInitialColor(ColorByType(element.GetType().Name));

				entity.SetDisplayDefaults();
				return entity;
			}
			return null;
		}

		/// <summary>
		/// Converts a spatial structure element the same way, but without fastener exclusion,
		/// assemblies, Tag or profile name. A missing representation throws.
		/// </summary>
		Entity ConvertElement(IfcSpatialStructureElement element)
		{
			Entity entity = null;
			if (element.Representation == null)
			{
				throw new Exception("element has no product representation");
			}
			CoordinateSystem placement = this.ConvertObjectPlacement(element.ObjectPlacement);
			Tuple<BrepSolid, Matrix4?> brep = null;
			IfcRepresentation representation = ChooseRepresentation(element.Representation);
			if (representation != null)
			{
				brep = this.ConvertRepresentation(representation);
			}

			if ((brep == null) || (brep.Item1 == null))
			{
				throw new Exception("failed to convert the product representation");
			}
			Body body = new Body(mModel, brep.Item1, true, 0);
			Matrix4 instanceMatrix = Matrix4.ComposeMatrix(placement.Axes, Vector3.One, placement.Origin);
			if (brep.Item2.HasValue)
			{
				instanceMatrix *= brep.Item2.Value;
			}

			entity = new Entity(mModel, body, instanceMatrix);
			entity.SetAttribute<int>("EntityNumber", element.Number);
			entity.SetAttribute<string>("RepresentationType", mRepresentationType);
			entity.SetAttribute<string>("ElementType", element.GetType().Name);
			entity.SetAttribute<string>("GlobalId", element.GlobalId.Value);
			entity.SetInstanceID(ToGuid(element.GlobalId.Value).ToString());

			if (element.ObjectType.HasValue)
				entity.SetAttribute<string>("ObjectType", element.ObjectType.Value.Value);

			if (element.Name.HasValue)
				entity.SetAttribute<string>("Name", element.Name.Value.Value);

			if (element.Description.HasValue)
				entity.SetAttribute<string>("Description", element.Description.Value.Value);

			if (mCurrentColor.HasValue)
				entity.SetInitialColor(mCurrentColor.Value);
			else
				entity.SetInitialColor(ColorByType(element.GetType().Name));

			entity.SetDisplayDefaults();
			return entity;
		}
		#endregion
		/// <summary>
		/// Each open shell of the model is converted as a connected face set, and the shells form
		/// one lump.
		/// </summary>
		Tuple<BrepSolid, Matrix4?> ConvertShellBasedSurfaceModel(IfcShellBasedSurfaceModel fbsm)
		{
			List<Shell> shellList = new List<Shell>();
			foreach (IfcOpenShell openShell in fbsm.SbsmBoundary)
			{
				Shell shell = ConvertConnectedFaceSet(openShell as IfcConnectedFaceSet);
				if (shell != null)
					shellList.Add(shell);
			}
			if (shellList.Count > 0)
			{
				Lump lump = new Lump(shellList.ToArray());
				BrepSolid brep = new BrepSolid(lump);
				return new Tuple<BrepSolid, Matrix4?>(brep, null);
			}
			return null;
		}
	}
}
