/*
 * Converts an iModel file into a StruWalkerModel of entities that carry each source element's
 * attribute values and colour. LoadModel opens the file, registers one attribute definition per
 * distinct property name across the non-metadata classes, then visits every element:
 * GatherElementAttributes fills mElementAttributes and ProcessGeometry walks the element's
 * geometry, recursing through groups. Block, cylinder, cone, torus and sphere primitives are swept
 * or revolved into B-rep solids, each flushed as its own entity; surface patches collect into one
 * B-rep per element; meshes, skewed cones, B-spline surfaces, swept curves and curves merge into
 * one faceted solid per element. The two EndBuild methods turn the pending solids plus their
 * placement matrices into entities and reset that shared state, so they run after every element.
 * The DEBUG define keeps the Debug.WriteLine diagnostics in this file in every build
 * configuration.
 */
#define DEBUG
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Dynamic;
using Bentley.IModel.Core;
using Bentley.IModel.Core.BusinessData;
using System.Runtime.InteropServices;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using TALLENEX.Shared.Graphics3D;
using TALLENEX.Shared.Controls;
using TALLENEX.Shared;
using TALLENEX.Shared.StruCad;

namespace TALLENEX.Applications.StruWalker.Controls
{
    /// <summary>
    /// Reads the file named in mFileName and reports progress through the inherited
    /// mBackgroundWorker; every member below shares per-load state through the fields, so one
    /// instance handles one load at a time.
    /// </summary>
    class IModelImport : BaseImport
    {
        #region External

        #endregion

        #region Fields

        /// <summary>
        /// Element count of the open file; it is the denominator of the progress percentage and is
        /// printed in the debug summary.
        /// </summary>
        private int mTotalElements = 0;
        /// <summary>
        /// Number of group geometries found with no members, counted by ProcessGeometryIsGroup and
        /// printed only in the debug summary.
        /// </summary>
        private int mNumEmptyGroups = 0;
        /// <summary>
        /// Path assigned by AsynchronousReadIModel; LoadModel opens it and uses its name without
        /// extension as the model name.
        /// </summary>
        private String mFileName = null;
        /// <summary>
        /// Model under construction; it stays null when the file does not open and is what
        /// LoadModel returns.
        /// </summary>
        private StruWalkerModel mModel = null;
        /// <summary>
        /// Element whose geometry is being converted; GetDisplayColor reads its colour, so it must
        /// be set before any entity is built.
        /// </summary>
        private IModelElement mCurrentElement = null;
        /// <summary>
        /// Attribute values of the current element only; rebuilt for each element and copied onto
        /// every entity created while that element is current.
        /// </summary>
        private AttributeCollection mElementAttributes = new AttributeCollection();
        /// <summary>
        /// Maps each non-metadata class name to binders for its properties, built once per load so
        /// each element's objects can be read without re-querying metadata.
        /// </summary>
        private Dictionary<string, List<PropertyMemberBinder>> mClassPropertyMap = new Dictionary<string, List<PropertyMemberBinder>>();

        /// <summary>
        /// Wall thickness of the hollow ring or rectangle faces used for uncapped primitives;
        /// callers cap it at half the radius or smaller side, e.g. radius 0.000004 gives
        /// min(0.00001, 0.000002) = 0.000002.
        /// </summary>
        private double mUncappedSolidThickness = 0.00001;
        /// <summary>
        /// Sample count for approximated shapes: arcs and B-spline curves step t by 1/23, skewed
        /// cones use 24 segments of 15 degrees, and B-spline surface grids start from 24 divisions
        /// per direction.
        /// </summary>
        private int mNumSubDivisionsInApproximatedShapes = 24;
        /// <summary>
        /// Count of each runtime geometry type seen outside groups, including unsupported ones;
        /// used only for the debug summary.
        /// </summary>
        private Dictionary<Type, int> mModelElementStats = new Dictionary<Type, int>();
        /// <summary>
        /// Static switch shared by every instance; when false LoadModel throws before opening any
        /// file.
        /// </summary>
        public static bool msEnabled = true;
        #endregion

        #region Construction
        /// <summary>
        /// Both constructors hand their flags straight to BaseImport; nothing in this class reads
        /// them.
        /// </summary>
        public IModelImport(bool importToExistingDocument) :
            base(importToExistingDocument)
        {
        }

        public IModelImport(bool importToExistingDocument, bool useAlternateImportHandling) :
            base(importToExistingDocument, useAlternateImportHandling)
        {
        }
        #endregion

        #region Main Entry

        /// <summary>
        /// Builds and returns the model, or null when the iModel does not open; the debug summary
        /// is printed in either case.
        /// </summary>
        protected override StruWalkerModel LoadModel()
        {
            // Counters and the model are reset first so a reused instance does not report or
            // return the previous load's results.
            mModelElementStats.Clear();
            mNumEmptyGroups = 0;
            mTotalElements = 0;
            mModel = null;

            // The disabled check comes before Open, so no file is touched when the import is
            // switched off.
            if (!msEnabled)
            {
                throw new Exception("iModel import is not currently supported");
            }

            // Open our iModel
            Bentley.IModel.Core.IModel iModel = Bentley.IModel.Core.IModel.Open(mFileName);

            // A null iModel skips all building; mModel stays null and the summary below reports
            // zero entities.
            if (iModel != null)
            {
                mModel = new StruWalkerModel(StruWalkerModel.ModelSource.IModel);
                mModel.Name = System.IO.Path.GetFileNameWithoutExtension(mFileName);
                // An identifier is generated only when the new model has none, so each loaded
                // model still compares as distinct.
                string identifier = mModel.Identifier;
                if (string.IsNullOrEmpty(identifier))
                {
                    // Ensure each model has an identifier for equality tests later on
                    mModel.Identifier = System.Guid.NewGuid().ToString();
                }

                // init dictionary of class properties so we know what to look for
                mClassPropertyMap.Clear();
                // Class names are dictionary keys, so a repeated non-metadata class name would
                // make Add throw; classes judged metadata by ClassIsIModelMetaData get no entry
                // and are later skipped per element.
                foreach (Bentley.IModel.Core.MetaData.Class c in iModel.Classes)
                {
                    if (ClassIsIModelMetaData(c.Name))
                        continue;

                    mClassPropertyMap.Add(c.Name, new List<PropertyMemberBinder>());
                    foreach (Bentley.IModel.Core.MetaData.Property p in c.Properties)
                    {
                        // Three reserved property names are renamed before lookup, so the
                        // attribute definition name may differ from the iModel name.
                        string propertyName = iModelPropertyNameToStruWalkerPropertyName(p.Name);
                        // An existing definition with the same name is reused, so properties
                        // sharing a name across classes share one definition and keep the CLR type
                        // of the first class registered.
                        var definition = mModel.GetAttributeDefinition(propertyName) ??
                                         mModel.AddAttributeDefinition(propertyName, p.CLRType);

                        mClassPropertyMap[c.Name].Add(new PropertyMemberBinder(propertyName, definition));
                    }
                }

                // Count() enumerates the elements once before the main loop; with zero elements
                // the loop body never runs, so the division below never sees a zero denominator.
                mTotalElements = iModel.Elements.Count();
                // index is a double so index / mTotalElements divides in floating point; e.g.
                // element 50 of 200 reports (int)(50.0 / 200 * 100) = 25 percent.
                double index = 0;

                // Iterate through every element in the model
                foreach (IModelElement element in iModel.Elements)
                {
                    // Attributes are gathered and geometry converted for one element before both
                    // builders are flushed, so pieces from different elements never merge and each
                    // entity gets its own element's attributes and colour.
                    ProcessElement(element);

                    // Create entities, bodies and meshes
                    EndBuildBrepEntity();
                    // Faceted pieces from all geometry of the element are emitted here as a single
                    // entity, after any pending B-rep faces.
                    EndBuildFacetedEntity();

                    // Notify UI
                    mBackgroundWorker.ReportProgress((int)(index / mTotalElements * 100), StruCadSystemStrings.ReadingIModelFileCaption);

                    ++index;
                }

                // Cleanup
                mElementAttributes.Clear();
                // Per-element state is cleared and the iModel closed only on the successful open
                // path.
                mCurrentElement = null;
                iModel.Close();
            }

            // The summary lists input element count, per-type geometry counts, empty groups and
            // the number of entities produced.
            Debug.WriteLine("********************************");
            Debug.WriteLine("* iModel Import: " + mFileName);
            Debug.WriteLine("*-------------------------------");
            Debug.WriteLine("* [Input] Elements");
            Debug.WriteLine("* NumElements: " + mTotalElements);
            Debug.WriteLine("*-------------------------------");
            Debug.WriteLine("* [Input] Geometry");
            foreach (var pair in mModelElementStats)
            {
                Type type = pair.Key;
                int count = pair.Value;
                Debug.WriteLine("* Found: " + count + " of type: " + type);
            }
            Debug.WriteLine("* Found: " + mNumEmptyGroups + " Empty groups!");
            Debug.WriteLine("*-------------------------------");
            Debug.WriteLine("* [Output]");
            // mModel can be null here when the file did not open, hence the guard.
            Debug.WriteLine("* NumEntities: " + (mModel != null ? mModel.Entities.Count : 0));
            Debug.WriteLine("********************************");
            return mModel;
        }
        #endregion


        #region Element Processing

        /// <summary>
        /// mCurrentElement and mElementAttributes must be set before ProcessGeometry, because
        /// entity creation during geometry processing copies them.
        /// </summary>
        private void ProcessElement(IModelElement element)
        {
            mCurrentElement = element;

            // Element Properties
            GatherElementAttributes(element);

            // Geometry
            ProcessGeometry(element.Geometry);
        }
        #endregion

        #region Build Entity

        /// <summary>
        /// Turns the pending B-rep solid into an entity at mBrepPlacement when it passes
        /// validation; an invalid solid is dropped with only a debug message. Called by each B-rep
        /// primitive before it starts and after it finishes, and by LoadModel after each element.
        /// </summary>
        private Entity EndBuildBrepEntity()
        {
            Entity entity = null;
            if (mBuildBrepSolid != null)
            {
                // mBuildBrepSolid is already known non-null here, so only the face and loop checks
                // of ValidateSolid can reject it.
                if (ValidateSolid(mBuildBrepSolid))
                {
                    Body body = new Body(mModel, mBuildBrepSolid, true, 0);
                    entity = CreateEntityWithAttributes(body, mBrepPlacement);
                    // Colour comes from the current element, not the solid, so every entity of one
                    // element shares it.
                    Color displayColor = GetDisplayColor();

                    entity.SetInitialColor(displayColor);
                    entity.DisplayColor = displayColor;
                    // Transparency takes the colour's alpha channel while edges are set fully to
                    // 255.
                    entity.Transparency = displayColor.A;
                    entity.EdgeTransparency = 255;

                    mModel.AddEntity(entity);
                }

            }

            // ALways guarantee the build solid is cleared down.
            // We should not have issues with half-joined solids
            mBuildBrepSolid = null;
            // The placement returns to identity so the next solid does not inherit the previous
            // primitive's matrix.
            mBrepPlacement = Matrix4.Identity;
            return entity;
        }

        /// <summary>
        /// Same as EndBuildBrepEntity for the faceted builder: validates, wraps in a Body and
        /// entity at mFacetedPlacement, colours it and resets the builder and placement.
        /// </summary>
        private Entity EndBuildFacetedEntity()
        {
            Entity entity = null;
            if (mBuildFacetedSolid != null)
            {
                if (ValidateSolid(mBuildFacetedSolid))
                {
                    Body body = new Body(mModel, mBuildFacetedSolid);
                    entity = CreateEntityWithAttributes(body, mFacetedPlacement);
                    Color displayColor = GetDisplayColor();

                    entity.SetInitialColor(displayColor);
                    entity.DisplayColor = displayColor;
                    entity.Transparency = displayColor.A;
                    entity.EdgeTransparency = 255;

                    mModel.AddEntity(entity);
                }

                // The faceted solid is cleared whether or not it passed validation, so a rejected
                // solid is not extended by the next element.
                mBuildFacetedSolid = null;
            }


            mFacetedPlacement = Matrix4.Identity;
            return entity;
        }
        #endregion

        #region Build Solid 

        /// <summary>
        /// Pending solids that the AddTo methods and the primitive sweeps fill; null means nothing
        /// is waiting to be emitted.
        /// </summary>
        private FacetedSolid mBuildFacetedSolid = null;
        private BrepSolid mBuildBrepSolid = null;

        /// <summary>
        /// Matrices applied as each entity's placement; geometry is built in local coordinates and
        /// these carry it into the model frame.
        /// </summary>
        private Matrix4 mBrepPlacement = Matrix4.Identity;
        private Matrix4 mFacetedPlacement = Matrix4.Identity;
        #endregion

        #region Build 

        /// <summary>
        /// Creates the B-rep solid on first use and appends faces; several surface patches of one
        /// element thus become faces of one solid.
        /// </summary>
        private void AddToBrepSolid(Face face)
        {
            if (mBuildBrepSolid == null)
                mBuildBrepSolid = new BrepSolid();

            mBuildBrepSolid.AddFace(face);
        }

        /// <summary>
        /// The first call builds the faceted solid from these lists; later calls pass them to
        /// FacetedSolid.Add, so every faceted piece of the element ends up in one solid.
        /// </summary>
        private void AddToFacetedSolid(List<Vector3> vertices, List<List<int>> faces, List<List<int>> edges)
        {
            if (mBuildFacetedSolid == null)
                mBuildFacetedSolid = new FacetedSolid(vertices, faces, edges);
            else
                mBuildFacetedSolid.Add(vertices, faces, edges);
        }

        /// <summary>
        /// Variant without edge lists, used for skewed cones and B-spline surfaces that supply
        /// faces only.
        /// </summary>
        private void AddToFacetedSolid(List<Vector3> vertices, List<List<int>> faces)
        {
            if (mBuildFacetedSolid == null)
                mBuildFacetedSolid = new FacetedSolid(vertices, faces);
            else
                mBuildFacetedSolid.Add(vertices, faces);
        }

        #endregion

        #region Query Element 

        /// <summary>
        /// Scans the element's objects and returns true at the first whose class name matches
        /// exactly.
        /// </summary>
        private bool ElementContainsClass(IModelElement element, string className)
        {
            bool contains = false;
            foreach (Dynamics obj in element.Objects)
            {
                if (obj.Class.Name == className)
                {
                    contains = true;
                    break;
                }
            }

            return contains;
        }
        #endregion

        #region Element Properties

        /// <summary>
        /// Rebuilds mElementAttributes from the element's class objects, reading only properties
        /// registered in mClassPropertyMap; values that are null or cannot be read are left out.
        /// </summary>
        private void GatherElementAttributes(IModelElement element)
        {
            mElementAttributes.Clear();

            // Find all iModel classes with user defined properties 
            foreach (Dynamics classObj in element.Objects)
            {
                // Objects of metadata classes are skipped, as are classes with no map entry.
                if (ClassIsIModelMetaData(classObj.Class.Name))
                    continue;

                if (!mClassPropertyMap.ContainsKey(classObj.Class.Name))
                    continue;

                List<PropertyMemberBinder> classPropertyMembers = mClassPropertyMap[classObj.Class.Name];
                foreach (PropertyMemberBinder propertyBinder in classPropertyMembers)
                {
                    // Special case for metadata. Don't add it as we already have metadata
                    if (ClassIsIModelMetaData(classObj.Class.Name))
                        continue;

                    // Only allow valid properties
                    var ecValue = classObj.ECInstance[StruWalkerPropertyNameToiModelPropertyName(propertyBinder.Name)];
                    // The binder name is converted back to the iModel property name to index the
                    // ECInstance; null values add no attribute.
                    if (ecValue.IsNull)
                        continue;

                    object propertyObject = null;

                    // TryGetMember reads the value through the binder; a failed read skips the
                    // property rather than storing a default.
                    if (!classObj.TryGetMember(propertyBinder, out propertyObject))
                        continue;

                    // When two objects supply the same definition, the first value read wins and
                    // later ones are ignored.
                    if (!mElementAttributes.ContainsKey(propertyBinder.Definition))
                    {
                        // A double read into a string-typed definition is stored as its ToString
                        // text; e.g. a class registering Length as string and another holding
                        // Length 2.5 yields the attribute "2.5".
                        if (propertyObject.GetType() == typeof(double) &&
                           propertyBinder.Definition.DataType == typeof(string))
                        {
                            mElementAttributes.Add(propertyBinder.Definition, propertyObject.ToString());
                        }
                        else
                        {
                            mElementAttributes.Add(propertyBinder.Definition, propertyObject);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks the property up through DebugTryGetPropertyAnyClass with an empty-string default
        /// and casts the found value to string.
        /// </summary>
        private bool DebugTryGetPropertyStringAnyClass(string propertyName, out string property) // from first available class
        {
            bool success = false;
            property = "";

            object temp;
            if (DebugTryGetPropertyAnyClass(propertyName, "", out temp))
            {
                property = temp as string;
                success = true;
            }

            return success;
        }

        /// <summary>
        /// Walks classes in dictionary order and stops at the first binder with the given name;
        /// since same-named binders share one definition, that match decides the result. Returns
        /// false with defaultValue when the name is unknown or the current element has no value for
        /// it.
        /// </summary>
        private bool DebugTryGetPropertyAnyClass(string propertyName, object defaultValue, out object property) // from first available class
        {
            foreach (KeyValuePair<string, List<PropertyMemberBinder>> pair in mClassPropertyMap)
            {
                List<PropertyMemberBinder> propertyMemberBinders = pair.Value;
                foreach (PropertyMemberBinder binder in propertyMemberBinders)
                {
                    if (binder.Name == propertyName)
                    {
                        if (mElementAttributes.TryGetValue(binder.Definition, out property))
                        {
                            return true;
                        }
                        else
                        {
                            property = defaultValue;
                            return false;
                        }
                    }
                }
            }

            property = defaultValue;
            return false;
        }

        /// <summary>
        /// Prefixes three names with i and leaves all others unchanged;
        /// StruWalkerPropertyNameToiModelPropertyName reverses it, e.g. Model becomes iModel and
        /// back to Model.
        /// </summary>
        private string iModelPropertyNameToStruWalkerPropertyName(string propertyName)
        {
            return propertyName == "Model" ? "iModel" :
                   propertyName == "FileAttachments" ? "iFileAttachments" :
                   propertyName == "LinkAttachments" ? "iLinkAttachments" :
                   propertyName;
        }

        /// <summary>
        /// Inverse of iModelPropertyNameToStruWalkerPropertyName, used to index ECInstance values
        /// by their original names.
        /// </summary>
        private string StruWalkerPropertyNameToiModelPropertyName(string propertyName)
        {
            return propertyName == "iModel" ? "Model" :
                   propertyName == "iFileAttachments" ? "FileAttachments" :
                   propertyName == "iLinkAttachments" ? "LinkAttachments" :
                   propertyName;
        }

        /// <summary>
        /// Case-sensitive; any class name containing Element anywhere, such as StructuralElement,
        /// counts as metadata, along with the two exact names.
        /// </summary>
        private bool ClassIsIModelMetaData(string className)
        {
            return className.Contains("Element") ||
                   className == ("DesignModel") ||
                   className == ("MstnACS");
        }
        #endregion

        #region Iterate Members

        /// <summary>
        /// Wraps the body in an entity at the given placement and copies every attribute of the
        /// current element onto it.
        /// </summary>
        private Entity CreateEntityWithAttributes(Body body, Matrix4 matrix)
        {
            Entity entity = new Entity(mModel, body, matrix);
            foreach (KeyValuePair<AttributeDefinition, object> pair in mElementAttributes)
                entity.Attributes.Add(pair.Key, pair.Value);

            return entity;
        }

        #endregion

        #region Process Geometry





        /// <summary>
        /// Null geometry is ignored; groups recurse through ProcessGeometryIsGroup, and every other
        /// geometry is counted by runtime type and dispatched to its converter.
        /// </summary>
        void ProcessGeometry(Bentley.GeometryNET.Common.IGeometry geometry)
        {
            if (geometry == null)
                return;

            // When this returns true the members have already been processed, so nothing else is
            // done for the group itself.
            if (ProcessGeometryIsGroup(geometry))
            {
                //  Already interated inside function
            }
            else
            {
                bool kPoint = false;
                bool unsupported = false;

                if (kPoint)
                {
                    if (geometry is Bentley.GeometryNET.Common.ICurve)
                    {
                        Bentley.GeometryNET.Common.ICurve curve = geometry as Bentley.GeometryNET.Common.ICurve;

                        ProcessCurve(curve);
                    }
                }
                else
                {
                    // Stats
                    if (mModelElementStats.ContainsKey(geometry.GetType()))
                        ++mModelElementStats[geometry.GetType()];
                    else
                        mModelElementStats[geometry.GetType()] = 1;


                    // Each branch tests a concrete type; ICurve is tested last so the more
                    // specific geometry types are matched before the general curve case.
                    if (geometry is Bentley.GeometryNET.Common.IndexedMesh)
                    {
                        Bentley.GeometryNET.Common.IndexedMesh iModelMesh = geometry as Bentley.GeometryNET.Common.IndexedMesh;

                        ProcessIndexedMesh(iModelMesh);
                    }
                    else if (geometry is Bentley.GeometryNET.Common.SurfacePatch)
                    {
                        Bentley.GeometryNET.Common.SurfacePatch iModelSurfacePatch = geometry as Bentley.GeometryNET.Common.SurfacePatch;

                        ProcessSurfacePatch(iModelSurfacePatch);
                    }
                    else if (geometry is Bentley.GeometryNET.Common.Block)
                    {
                        Bentley.GeometryNET.Common.Block iModelBlock = geometry as Bentley.GeometryNET.Common.Block;

                        ProcessBlock(iModelBlock);
                    }
                    else if (geometry is Bentley.GeometryNET.Common.CircularCylinder)
                    {
                        Bentley.GeometryNET.Common.CircularCylinder iModelCylinder = geometry as Bentley.GeometryNET.Common.CircularCylinder;

                        ProcessCircularCylinder(iModelCylinder);
                    }

                    else if (geometry is Bentley.GeometryNET.Common.CircularCone)
                    {
                        Bentley.GeometryNET.Common.CircularCone iModelCone = geometry as Bentley.GeometryNET.Common.CircularCone;

                        ProcessCircularCone(iModelCone);
                    }
                    else if (geometry is Bentley.GeometryNET.Common.SkewedCone)
                    {
                        Bentley.GeometryNET.Common.SkewedCone iModelCone = geometry as Bentley.GeometryNET.Common.SkewedCone;

                        ProcessSkewedCone(iModelCone);
                    }
                    else if (geometry is Bentley.GeometryNET.Common.SurfaceBySweptCurve)
                    {
                        Bentley.GeometryNET.Common.SurfaceBySweptCurve iModelCone = geometry as Bentley.GeometryNET.Common.SurfaceBySweptCurve;

                        ProcessSurfaceBySweptCurve(iModelCone);
                    }
                    else if (geometry is Bentley.GeometryNET.Common.ShelledSolid)
                    {
                        Bentley.GeometryNET.Common.ShelledSolid iModelSolid = geometry as Bentley.GeometryNET.Common.ShelledSolid;

                        ProcessShelledSolid(iModelSolid);
                    }
                   else  if (geometry is Bentley.GeometryNET.Common.SolidByRuledSweep)
                    {
                        Bentley.GeometryNET.Common.SolidByRuledSweep iModelSolidByRuledSweep = geometry as Bentley.GeometryNET.Common.SolidByRuledSweep;

                        ProcessSolidByRuledSweep(iModelSolidByRuledSweep);
                    }
                   else  if (geometry is Bentley.GeometryNET.Common.SolidBySweptSurface)
                    {
                        Bentley.GeometryNET.Common.SolidBySweptSurface iModelSolidBySweptSurface = geometry as Bentley.GeometryNET.Common.SolidBySweptSurface;

                        ProcessSolidBySweptSurface(iModelSolidBySweptSurface);
                    }
                   else  if (geometry is Bentley.GeometryNET.Common.Sphere)
                    {
                        Bentley.GeometryNET.Common.Sphere iModelSphere = geometry as Bentley.GeometryNET.Common.Sphere;

                        ProcessSphere(iModelSphere);
                    }
                   else  if (geometry is Bentley.GeometryNET.Common.TorusPipe)
                    {
                        Bentley.GeometryNET.Common.TorusPipe iModelPipe = geometry as Bentley.GeometryNET.Common.TorusPipe;

                        ProcessTorusPipe(iModelPipe);
                    }
                   else  if (geometry is Bentley.GeometryNET.Common.BsplineSurface)
                    {
                        Bentley.GeometryNET.Common.BsplineSurface iModelBSplineSurface = geometry as Bentley.GeometryNET.Common.BsplineSurface;

                        ProcessBsplineSurface(iModelBSplineSurface);
                    }
                   else  if (geometry is Bentley.GeometryNET.Common.ICurve)
                  {
                        Bentley.GeometryNET.Common.ICurve iModelCurve = geometry as Bentley.GeometryNET.Common.ICurve;

                        ProcessCurve(iModelCurve);
                    }
                  else unsupported = true;

                    // Unsupported types are only logged; the element then contributes nothing for
                    // that geometry.
                    if (unsupported)
                    {
                        NotImplemented("ProcessGeometry: " + geometry.GetType() + " (and unknown)");
                    }
                }
            }
        }

        /// <summary>
        /// Returns true for the five recognised group kinds after recursing into each member
        /// through ProcessGeometry, so nesting depth sets the recursion depth. Other aggregates are
        /// logged and return false, which sends them on to the leaf dispatch.
        /// </summary>
        bool ProcessGeometryIsGroup(Bentley.GeometryNET.Common.IGeometry geometry)
        {
            bool isGroup = false;
            int i = 0;

            // i counts the members visited, so a recognised group that yields none is tallied as
            // empty.
            if (geometry is Bentley.GeometryNET.Common.IAggregate)
            {
                if (geometry is Bentley.GeometryNET.Common.IGroup)
                {
                    isGroup = true;

                    Bentley.GeometryNET.Common.IGroup iModelGroup = geometry as Bentley.GeometryNET.Common.IGroup;

                    foreach (Bentley.GeometryNET.Common.IGeometry member in iModelGroup.Members())
                    {
                        ++i;
                        ProcessGeometry(member);
                    }
                }
                else if (geometry is Bentley.GeometryNET.Common.ICurveGroup)
                {
                    isGroup = true;

                    Bentley.GeometryNET.Common.ICurveGroup iModelGroup = geometry as Bentley.GeometryNET.Common.ICurveGroup;

                    foreach (Bentley.GeometryNET.Common.ICurve member in iModelGroup.Curves())
                    {
                        ++i;
                        ProcessGeometry(member);
                    }
                }
                else if (geometry is Bentley.GeometryNET.Common.IPointGroup)
                {
                    isGroup = true;

                    Bentley.GeometryNET.Common.IPointGroup iModelGroup = geometry as Bentley.GeometryNET.Common.IPointGroup;

                    foreach (Bentley.GeometryNET.Common.IPoint member in iModelGroup.Members())
                    {
                        ++i;
                        ProcessGeometry(member);
                    }
                }
                else if (geometry is Bentley.GeometryNET.Common.ISolidGroup)
                {
                    isGroup = true;

                    Bentley.GeometryNET.Common.ISolidGroup iModelGroup = geometry as Bentley.GeometryNET.Common.ISolidGroup;

                    foreach (Bentley.GeometryNET.Common.ISolid member in iModelGroup.Solids())
                    {
                        ++i;
                        ProcessGeometry(member);
                    }
                }
                else if (geometry is Bentley.GeometryNET.Common.ISurfaceGroup)
                {
                    isGroup = true;

                    Bentley.GeometryNET.Common.ISurfaceGroup iModelGroup = geometry as Bentley.GeometryNET.Common.ISurfaceGroup;

                    foreach (Bentley.GeometryNET.Common.ISurface member in iModelGroup.Surfaces())
                    {
                        ++i;
                        ProcessGeometry(member);
                    }
                }
                else
                    NotImplemented("HandleGeometryIsGroup: Aggregate of type " + geometry.GetType());
            }
            // Only recognised groups are counted; an unhandled aggregate is never counted as an
            // empty group.
            if (isGroup)
            {
                if (i == 0)
                    mNumEmptyGroups++;
            }

            // False here makes ProcessGeometry treat the geometry as a leaf and count it in the
            // type statistics.
            return isGroup;   // cannot not handle other IAggregate types
        }

        /// <summary>
        /// Logs only; neither this nor ValidationFailed throws, so import continues past
        /// unsupported or rejected geometry.
        /// </summary>
        void NotImplemented(string message)
        {
            Debug.WriteLine("iModelImport - Not implelemted: " + message);
        }

        void ValidationFailed(string message)
        {
            Debug.WriteLine("iModelImport - Bad solid: " + message);
        }

        /// <summary>
        /// A B-rep solid fails when it is null, when any face has no loops, or when it has neither
        /// faces nor edges. Every face is checked, so each loopless face logs its own message.
        /// </summary>
        bool ValidateSolid(BrepSolid solid)
        {
            bool valid = true;

            if (solid == null)
            {
                valid = false;
                ValidationFailed("iModelImport - Null brep solid");
            }
            else
            {
                int numFaces = 0;
                int numEdges = 0;

                // The loop does not stop at the first bad face, which only affects how many
                // messages are written.
                foreach (Face f in solid.FaceList)
                {
                    ++numFaces;

                    if (f.LoopList.Count == 0)
                    {
                        valid = false;
                        ValidationFailed("iModelImport - Brep solid face contains no loops");
                    }
                }

                foreach (Edge e in solid.EdgeList)
                    ++numEdges;

                // A solid with edges but no faces still passes this test.
                if (numFaces == 0 && numEdges == 0)
                {
                    valid = false;
                    ValidationFailed("iModelImport - Brep solid has no faces or edges");
                }
            }


            return valid;
        }

        /// <summary>
        /// A faceted solid fails when it is null, has no vertices, or has neither faces nor edge
        /// sections; both tests run so both messages can appear.
        /// </summary>
        bool ValidateSolid(FacetedSolid solid)
        {
            bool valid = true;

            if (solid == null)
            {
                valid = false;
                ValidationFailed("iModelImport - Null faceted solid");
            }
            else
            {
                // Edge-only solids, such as sampled curves, pass as long as they have edge
                // sections and vertices.
                if (solid.Faces.Count == 0 &&
                    solid.EdgeSections.Count == 0)
                {
                    valid = false;
                    ValidationFailed("iModelImport - Facted solid contains no faces or edges");
                }

                if (solid.Vertices.Count == 0)
                {
                    valid = false;
                    ValidationFailed("iModelImport - Facted solid contains no verts");
                }
            }

            return valid;
        }

        /// <summary>
        /// Black is treated as no colour and mapped to white; any other element colour, alpha
        /// included, is used as is.
        /// </summary>
        Color GetDisplayColor()
        {
            Color color = Color.White;
            Color iModelColor = mCurrentElement.Color;
            if (mCurrentElement.Color != Color.Black) // black is default
                color = mCurrentElement.Color;

            return color;
        }


        /// <summary>
        /// Converts an indexed mesh into faceted data: coordinates become vertices, and the signed
        /// 1-based index stream becomes face lists plus edge polylines. Zero ends a face, and a
        /// negative index ends the current edge polyline after that vertex.
        /// </summary>
        void ProcessIndexedMesh(Bentley.GeometryNET.Common.IndexedMesh iModelGeometry)
        {
            Color color = GetDisplayColor();
            IEnumerable<Bentley.GeometryNET.DVector3d> colors = iModelGeometry.Colors();
            if (colors != null && colors.Count() != 0)
            {
                Bentley.GeometryNET.DVector3d vectorColor = colors.First();
                color = Color.FromArgb(255, (int)(vectorColor.X * 255.0), (int)(vectorColor.Y * 255.0), (int)(vectorColor.Z * 255.0));
            }
            List<Vector3> vertices = new List<Vector3>();
            // Vertices keep the mesh's coordinate order, so the converted indices refer to them
            // directly.
            foreach (Bentley.GeometryNET.DPoint3d point in iModelGeometry.Coords())
            {
                vertices.Add(iModelPointToVector(point));
            }

            List<List<int>> obj_faces = new List<List<int>>();
            List<List<int>> obj_faceLines = new List<List<int>>();

            List<int> faceLines = new List<int>();
            List<int> faces = new List<int>();

            bool negativeFaceLines = false;

            // Traced example: 1,2,3,0 gives face [0,1,2] and edge [0,1,2,0]; 1,-2,3,0 gives face
            // [0,1,2] and edges [0,1] and [2,0], so no edge joins vertices 1 and 2.
            IEnumerable<int> indices = iModelGeometry.CoordIndexs();
            foreach (int nextIndex in indices)
            {
                // Zero is a terminator and never a vertex, because the indices are 1-based.
                bool endOfFace = nextIndex == 0;

                bool negativeFaceLine = nextIndex < 0;

                if (endOfFace)
                {
                    // The finished vertex list becomes a face; the vertex list is replaced rather
                    // than cleared because the face list keeps the same object.
                    obj_faceLines.Add(faces);
                    if (!negativeFaceLines && faces.Count > 0)
                        faceLines.Add(faces[0]);
                    faces = new List<int>();
                }
                else
                {
                    // Abs removes the edge-break sign and subtracting 1 converts to a 0-based
                    // vertex index, e.g. -3 becomes 2.
                    int faceIndex = System.Math.Abs(nextIndex) - 1;
                    faces.Add(faceIndex);
                    faceLines.Add(faceIndex);
                }

                // Reset after this faseLine is set
                if (negativeFaceLine || endOfFace)
                {
                    // Polylines with fewer than two vertices draw nothing and are dropped.
                    if (faceLines.Count > 1)
                        obj_faces.Add(faceLines);

                    faceLines = new List<int>();
                }
                // Remembered so that a face whose last index was negative does not get the closing
                // edge back to its first vertex.
                negativeFaceLines = negativeFaceLine;
            }

            // obj_faceLines holds the faces and obj_faces the edge polylines, matching the faces
            // and edges parameters.
            AddToFacetedSolid(vertices, obj_faceLines, obj_faces);
        }

        /// <summary>
        /// Builds one planar B-rep face from a surface patch: the exterior loop runs forwards, each
        /// hole loop backwards, and the face is added to the pending B-rep solid, so several
        /// patches of one element form one solid.
        /// </summary>
        void ProcessSurfacePatch(Bentley.GeometryNET.Common.SurfacePatch iModelGeometry)
        {
            Bentley.GeometryNET.Common.ICurveChain exteriorLoopIModel = iModelGeometry.GetExteriorLoop();
            IEnumerable<Bentley.GeometryNET.Common.ICurveChain> holeLoopsIModel = iModelGeometry.HoleLoops();

            IEnumerable<Bentley.GeometryNET.Common.IPrimitiveCurve> exteriorCurves = exteriorLoopIModel.Curves();

            List<TALLENEX.Shared.Geometry.SolidModel.Loop> loops = new List<TALLENEX.Shared.Geometry.SolidModel.Loop>();
            // Curves are sampled into point lists with their placement applied; an empty list adds
            // no loop.
            List<Vector3> exteriorVerts = iModelCurveToVertexList(exteriorLoopIModel, false);
            {
                // Exterior
                List<TALLENEX.Shared.Geometry.Vector3> vertList = exteriorVerts;
                if (vertList.Count != 0)
                {
                    TALLENEX.Shared.Geometry.SolidModel.Loop loop;
                    TALLENEX.Shared.Geometry.SolidModel.Construct.MakeLineLoop(vertList,
                        TALLENEX.Shared.Geometry.SolidModel.Coedge.Direction.Forwards, out loop);
                    if (loop != null)
                        loops.Add(loop);
                }
            }

            // Holes
            foreach (Bentley.GeometryNET.Common.ICurveChain holeChainIModel in holeLoopsIModel)
            {
                // Holes use the Backwards direction, opposite to the exterior, so the face can
                // tell them apart.
                List<Vector3> vertList = iModelCurveToVertexList(holeChainIModel, false);
                if (vertList.Count != 0)
                {
                    TALLENEX.Shared.Geometry.SolidModel.Loop loop;
                    TALLENEX.Shared.Geometry.SolidModel.Construct.MakeLineLoop(vertList,
                        TALLENEX.Shared.Geometry.SolidModel.Coedge.Direction.Backwards, out loop);
                    if (loop != null)
                        loops.Add(loop);
                }
            }

            // Make Face
            Surface surface = null;
            // The plane passes through the first exterior vertex, or the origin when the exterior
            // yielded no points, with the normal from PolygonNormal.
            surface = new TALLENEX.Shared.Geometry.SolidModel.Plane(exteriorVerts.Count != 0 ? exteriorVerts[0] : Vector3.Zero, PolygonNormal(exteriorVerts));

            // The face is built even when loops is empty; ValidateSolid later rejects a solid
            // containing such a face.
            Face newFace = new Face(surface, loops.ToArray());
            AddToBrepSolid(newFace);
        }

        /// <summary>
        /// Sums the Vector3 * product of each vertex with the next, wrapping from the last back to
        /// the first, and normalises the total. A zero-length total, as from an empty list, falls
        /// back to ZAxis.
        /// </summary>
        private Vector3 PolygonNormal(List<Vector3> verts)
        {
            Vector3 normal = Vector3.Zero;
            // The modulo wrap pairs the last vertex with the first, e.g. for 4 vertices index 3
            // pairs with 0.
            for (int i = 0; i < verts.Count; ++i)
                normal = normal + verts[i] * verts[(i + 1) % verts.Count];
            return normal.Length() > 0 ? normal.GetNormalizedCopy() : Vector3.ZAxis;
        }

        /// <summary>
        /// Builds a cylinder at the origin along Z: a disc when capped, otherwise a thin ring,
        /// swept by length and placed by the element's placement matrix as its own entity.
        /// </summary>
        void ProcessCircularCylinder(Bentley.GeometryNET.Common.CircularCylinder iModelGeometry)
        {
            Bentley.GeometryNET.Common.IPlacement placement;
            double length, radius;
            bool capped;
            iModelGeometry.GetCircularCylinder(out placement, out length, out radius, out capped);


            Vector3 origin = new Vector3(0, 0, 0);
            Vector3 up = new Vector3(0, 0, 1);

            Face face = null;

            // Capped cylinders use a solid disc; uncapped ones use a ring so the sweep gives a
            // tube with open ends.
            if (capped)
            {
                TALLENEX.Shared.Geometry.SolidModel.Construct.MakeCircleFace(radius, origin, up, out face);
            }
            else
            {
                // The ring thickness never exceeds half the radius; e.g. radius 2 gives
                // min(0.00001, 1) = 0.00001.
                double tickness = Math.Min(mUncappedSolidThickness, radius * 0.5);
                TALLENEX.Shared.Geometry.SolidModel.Construct.MakeCircleHollowFace(radius, tickness, out face);
            }



            if (face != null)
            {
                // Pending B-rep faces, such as earlier surface patches, are flushed first so they
                // are not emitted with this cylinder's placement.
                EndBuildBrepEntity();

                // The placement is set only after the flush, because EndBuildBrepEntity resets it
                // to identity.
                mBrepPlacement = iModelPlacementToMatrix(placement);
                // The sweep replaces mBuildBrepSolid with a new solid rather than adding to it.
                TALLENEX.Shared.Geometry.SolidModel.Sweep.SweepFace(face, up * (length), out mBuildBrepSolid);

                // Emitted immediately, so each cylinder becomes a separate entity.
                EndBuildBrepEntity();
            }
        }

        /// <summary>
        /// Builds a cone by sweeping a circle of topRadius along Z by length while scaling it to
        /// bottomRadius at the far end; a cone with zero topRadius is handled by swapping radii and
        /// flipping the result.
        /// </summary>
        void ProcessCircularCone(Bentley.GeometryNET.Common.CircularCone iModelGeometry)
        {
            Bentley.GeometryNET.Common.IPlacement placement;
            double length, topRadius, bottomRadius;
            bool capped;
            iModelGeometry.GetCircularCone(out placement, out length, out topRadius, out bottomRadius, out capped);
            // A cone pointed at the origin is swept from its far end back to the point
            bool pointed = topRadius == 0;
            // After the swap the profile starts at the full radius and shrinks to a point, e.g.
            // top 0 and bottom 3 become top 3 and bottom 0, giving scale 0.
            if (pointed) { topRadius = bottomRadius; bottomRadius = 0; }



            Vector3 origin = new Vector3(0, 0, 0);
            Vector3 up = new Vector3(0, 0, 1);

            Face face = null;

            if (capped)
            {
                TALLENEX.Shared.Geometry.SolidModel.Construct.MakeCircleFace(topRadius, out face);
            }
            else
            {
                // The ring thickness is capped at half the smaller radius, or of the full radius
                // for a pointed cone, since the other radius is zero.
                double tickness = Math.Min(mUncappedSolidThickness, (pointed ? topRadius : Math.Min(topRadius, bottomRadius)) * 0.5);
                TALLENEX.Shared.Geometry.SolidModel.Construct.MakeCircleHollowFace(topRadius, tickness, out face);

            }


            if (face != null)
            {
                // Flushes pending B-rep faces before this cone's placement is set, as for
                // cylinders.
                EndBuildBrepEntity();

                mBrepPlacement = iModelPlacementToMatrix(placement);
                // For a pointed cone the placement is followed by a half-turn about the X axis
                // through up*(length/2), the cone's mid-height, which swaps its two ends.
                if (pointed) mBrepPlacement *= Matrix4.RotationAboutAxis(up * (length / 2), Vector3.XAxis, Math.PI);
                // Ratio of end radius to start radius; e.g. radii 4 and 2 give 0.5, so the swept
                // circle ends at half size.
                double scale = bottomRadius / topRadius;
                Vector3 offset = up * length;
                TALLENEX.Shared.Geometry.SolidModel.Sweep.SweepFaceScaledEnd(face, up * length, scale, out mBuildBrepSolid);

                EndBuildBrepEntity();
            }
        }

        /// <summary>
        /// Approximates a skewed cone as faceted data: a ring of topRadius at the placement and a
        /// ring of bottomRadius around the offset point, joined by side faces. When capped, each
        /// ring is also fanned into triangles to its centre vertex.
        /// </summary>
        void ProcessSkewedCone(Bentley.GeometryNET.Common.SkewedCone iModelGeometry)
        {
            Bentley.GeometryNET.Common.IPlacement placement;
            Bentley.GeometryNET.DPoint3d point; // offset
            double topRadius, bottomRadius;
            bool capped;
            iModelGeometry.GetSkewedCone(out placement, out point, out topRadius, out bottomRadius, out capped);

            bool battened = capped;

            // M keeps the placement's rotation but its translation is replaced by the offset
            // point, which is where the second ring is centred.
            Matrix4 m = iModelPlacementToMatrix(placement);
            Vector3 mo = iModelPointToVector(point);

            // Matrix4 is assigned by value here, since setting M.Translation leaves m unchanged
            // for the first ring.
            Matrix4 M = m;
            M.Translation = mo;

            List<List<int>> lineFaces = new List<List<int>>();
            List<int> lineFace = new List<int>();

            List<Vector3> vertices = new List<Vector3>();
            List<int> indices = new List<int>();
            List<List<int>> faceIndices = new List<List<int>>();

            double angleStart = 0;
            // 24 subdivisions give 2π/24, i.e. 15 degrees per segment.
            double angleInterval = (Math.PI * 2) / mNumSubDivisionsInApproximatedShapes;

            Vector3 zero = Vector3.Zero;
            int i = 0;
            // Vertex layout: 0 is the first centre, 1 to 48 hold two vertices per segment, 49 is
            // the second centre and 50 to 97 the second ring's pairs.
            vertices.Add(m * zero);
            int start = i;
            ++i;

            // Each segment adds two vertices, angle+step then angle, and advances i by two whether
            // or not a cap triangle is recorded.
            for (int j = 0; j < mNumSubDivisionsInApproximatedShapes; ++j)
            {
                Vector3 temptop3d = new Vector3(Math.Cos(angleStart) * topRadius, Math.Sin(angleStart) * topRadius, 0);
                Vector3 tempbottom3d = new Vector3(Math.Cos(angleStart + angleInterval) * topRadius, Math.Sin(angleStart + angleInterval) * topRadius, 0);
                vertices.Add(m * tempbottom3d);
                vertices.Add(m * temptop3d);

                lineFace.Add(i);
                lineFace.Add(i + 1);



                // Capped cones add a triangle from the ring centre to this segment's two vertices.
                if (battened)
                {
                    indices = new List<int>();
                    indices.Add(start);
                    indices.Add(i++);
                    indices.Add(i++);

                    faceIndices.Add(indices);
                }
                else
                {
                    i += 2;
                }
                angleStart += angleInterval;
            }

            lineFaces.Add(lineFace);
            lineFace = new List<int>();
            angleStart = 0;

            // The second ring pushes its pairs in the order angle then angle+step, the reverse of
            // the first ring.
            vertices.Add(M * zero);
            int start2 = i;
            ++i;

            for (int j = 0; j < mNumSubDivisionsInApproximatedShapes; ++j)
            {
                Vector3 temptop3d = new Vector3(Math.Cos(angleStart) * bottomRadius, Math.Sin(angleStart) * bottomRadius, 0);
                Vector3 tempbottom3d = new Vector3(Math.Cos(angleStart + angleInterval) * bottomRadius, Math.Sin(angleStart + angleInterval) * bottomRadius, 0);
                vertices.Add(M * temptop3d);
                vertices.Add(M * tempbottom3d);

                lineFace.Add(i);
                lineFace.Add(i + 1);

                if (battened)
                {
                    indices = new List<int>();
                    indices.Add(start2);
                    indices.Add(i++);
                    indices.Add(i++);

                    faceIndices.Add(indices);
                }
                else
                {
                    i += 2;
                }

                angleStart += angleInterval;
            }

            lineFaces.Add(lineFace);

            int top = start + 1;
            int bottom = start2 + 1;

            // For segment j (even, 0 to 46) the face lists top+j, top+j+1, bottom+j, bottom+j,
            // bottom+j+1, top+j; e.g. j=0 gives 1,2,50,50,51,1.
            for (int j = 0; j < mNumSubDivisionsInApproximatedShapes * 2; j += 2)
            {
                indices = new List<int>();
                indices.Add(top + j);
                indices.Add(top + j + 1);
                indices.Add(bottom + j);
                indices.Add(bottom + j);
                indices.Add(bottom + j + 1);
                indices.Add(top + j);

                faceIndices.Add(indices);
            }

            if (vertices.Count != 0 && faceIndices.Count != 0)
                AddToFacetedSolid(vertices, faceIndices);
        }

        /// <summary>
        /// Builds a box: the corner difference gives the extents, a rectangle centred on the
        /// corners' XY midpoint at Z = 0 is swept up by the height, and the placement matrix
        /// positions it as its own entity.
        /// </summary>
        void ProcessBlock(Bentley.GeometryNET.Common.Block iModelGeometry)
        {
            Bentley.GeometryNET.Common.IPlacement placement;
            Bentley.GeometryNET.DPoint3d topRight, bottomLeft;
            bool capped;
            iModelGeometry.GetBlock(out placement, out bottomLeft, out topRight, out capped);

            Vector3 origin = new Vector3(0, 0, 0);
            Vector3 up = new Vector3(0, 0, 1);

            // Extents are plain differences; e.g. corners (0,0,0) and (4,2,3) give x=4, y=2, z=3.
            double x = topRight.X - bottomLeft.X;
            double y = topRight.Y - bottomLeft.Y;
            double z = topRight.Z - bottomLeft.Z;

            Face face;
            // Z is forced to 0, so the base always starts on the local XY plane and only the
            // height z is kept from the Z coordinates.
            Vector3 centreXYPlane = (iModelPointToVector(topRight) + iModelPointToVector(bottomLeft)) * 0.5;
            centreXYPlane.Z = 0;

            if (capped)
            {
                TALLENEX.Shared.Geometry.SolidModel.Construct.MakeRectangleFace(centreXYPlane, x, y, out face);
            }
            else
            {
                // Uncapped blocks use a rectangular ring whose thickness is capped at half the
                // shorter side; e.g. 4 by 2 gives min(0.00001, 1).
                double tickness = Math.Min(mUncappedSolidThickness, Math.Min(x, y) * 0.5);
                TALLENEX.Shared.Geometry.SolidModel.Construct.MakeRectangleHollowFace(centreXYPlane, x, y, tickness, out face);
            }

            if (face != null)
            {
                EndBuildBrepEntity();

                mBrepPlacement = iModelPlacementToMatrix(placement);
                // Sweeping by z along +Z turns the rectangle into the block's volume.
                TALLENEX.Shared.Geometry.SolidModel.Sweep.SweepFace(face, up * (z), out mBuildBrepSolid);

                EndBuildBrepEntity();
            }
        }

        /// <summary>
        /// Builds a torus by revolving a circle of minorRadius around a circle of majorRadius in
        /// the local XY plane through sweepAngle degrees, then places it with the element's
        /// placement combined with a quarter turn about Z.
        /// </summary>
        void ProcessTorusPipe(Bentley.GeometryNET.Common.TorusPipe iModelGeometry)
        {
            Bentley.GeometryNET.Common.IPlacement placement;
            double majorRadius, minorRadius;
            Bentley.GeometryNET.Angle sweepAngle, startAngle;
            bool capped;
            iModelGeometry.GetTorusPipe(out placement, out majorRadius, out minorRadius, out startAngle, out sweepAngle, out capped);

            Vector3 origin = new Vector3(0, 0, 0);
            Vector3 up = new Vector3(0, 0, 1);

            // Create circle perpendicular to the z axis
            Arc relativeDonutArc = new Arc(origin, up, majorRadius);

            Face relativeCapFace = null;
            // Capped pipes revolve a solid disc; uncapped ones revolve a thin ring so the tube is
            // hollow.
            if (capped)
            {
                TALLENEX.Shared.Geometry.SolidModel.Construct.MakeCircleFace(minorRadius, out relativeCapFace);
            }
            else
            {
                double tickness = Math.Min(mUncappedSolidThickness, minorRadius * 0.5);
                TALLENEX.Shared.Geometry.SolidModel.Construct.MakeCircleHollowFace(minorRadius, tickness, out relativeCapFace);
            }

            if (relativeCapFace != null)
            {
                EndBuildBrepEntity();

                // The cross-section is oriented across the major circle's tangent at parameter 0
                // so the revolved face cuts across the pipe.
                Vector3 tangent = -relativeDonutArc.EvaluateTangent(0);
                Vector3 up2 = TALLENEX.Shared.Geometry.Vector3.XAxis;
                // If the % product of the tangent and the X axis exceeds 0.9 in magnitude, Y is
                // used as the helper axis instead so the two are not nearly aligned.
                if (Math.Abs(tangent % up2) > 0.9)
                    up2 = TALLENEX.Shared.Geometry.Vector3.YAxis;

                Vector3 right = (tangent * up2).GetNormalizedCopy();
                up2 = right * tangent;
                // The frame's origin at (0, majorRadius, 0) puts the cross-section on the major
                // circle before revolving.
                CoordinateSystem LCS = new CoordinateSystem(up2, right, tangent, new Vector3(0, relativeDonutArc.Radius, 0));

                Face relativeCapFaceGlobal = relativeCapFace.Clone();
                relativeCapFaceGlobal.TransformLocalToGlobal(LCS);

                // Revolves about the major circle's centre and normal by sweepAngle in degrees;
                // startAngle from the source does not enter this sweep.
                TALLENEX.Shared.Geometry.SolidModel.Sweep.RevolveFace(relativeCapFaceGlobal,
                                                                relativeDonutArc.Centre, relativeDonutArc.Normal,
                                                                sweepAngle.Degrees,
                                                                out mBuildBrepSolid);

                // The element's placement is multiplied by a -90 degree rotation about the Z axis
                // through the origin.
                Matrix4 perpX = Matrix4.RotationAboutAxis(origin, Vector3.ZAxis, -Math.PI / 2);

                mBrepPlacement = iModelPlacementToMatrix(placement);
                mBrepPlacement *= perpX;

                EndBuildBrepEntity();
            }
        }

        /// <summary>
        /// Builds a sphere by revolving a thin ring of the sphere's radius half a turn about the
        /// local Y axis through the origin, then places it with the element's placement as its own
        /// entity.
        /// </summary>
        void ProcessSphere(Bentley.GeometryNET.Common.Sphere iModelGeometry)
        {
            Bentley.GeometryNET.Common.IPlacement placement;
            double radius;
            iModelGeometry.GetSphere(out placement, out radius);


            Vector3 origin = new Vector3(0, 0, 0);
            Vector3 up = new Vector3(0, 0, 1);

            Face relativeSphereCapFace = null;
            {
                // The sphere has no capped flag, so the ring face is always used, with thickness
                // capped at half the radius.
                double tickness = Math.Min(mUncappedSolidThickness, radius * 0.5);
                TALLENEX.Shared.Geometry.SolidModel.Construct.MakeCircleHollowFace(radius, tickness, out relativeSphereCapFace);
            }

            if (relativeSphereCapFace != null)
            {
                EndBuildBrepEntity();
                mBrepPlacement = iModelPlacementToMatrix(placement);
                // A full circle centred on the Y axis covers the whole sphere after a 180 degree
                // revolution.
                Sweep.RevolveFace(relativeSphereCapFace, origin, new Vector3(0, 1, 0), 180, out mBuildBrepSolid);

                EndBuildBrepEntity();
            }
        }

        /// <summary>
        /// A standalone curve is sampled into points and stored as edge-only faceted geometry.
        /// </summary>
        void ProcessCurve(Bentley.GeometryNET.Common.ICurve iModelCurve)
        {
            List<Vector3> curveVerts = iModelCurveToVertexList(iModelCurve);
            AddLineAsFacetedObject(curveVerts);
        }

        /// <summary>
        /// A surface swept along a rail is approximated by AddCurveAlongCurveAsFacetedObject.
        /// </summary>
        void ProcessSurfaceBySweptCurve(Bentley.GeometryNET.Common.SurfaceBySweptCurve iModelGeometry)
        {
            Bentley.GeometryNET.Common.ICurve baseGeometry = iModelGeometry.GetBaseGeometry();
            Bentley.GeometryNET.Common.ICurve railCurve = iModelGeometry.GetRailCurve();

            AddCurveAlongCurveAsFacetedObject(baseGeometry, railCurve);
        }

        /// <summary>
        /// Samples a B-spline surface on a grid and adds it as quad faces. Only open, non-rational
        /// surfaces can be evaluated by EvaluateBSplineSurface; for any other surface the first
        /// grid evaluation fails and nothing is added.
        /// </summary>
        void ProcessBsplineSurface(Bentley.GeometryNET.Common.BsplineSurface iModelGeometry)
        {
            List<Vector3> controlPoints = new List<Vector3>();
            {
                IEnumerable<Bentley.GeometryNET.DPoint3d> iModelPoints = iModelGeometry.ControlPoints(); // these are global
                foreach (Bentley.GeometryNET.DPoint3d point in iModelPoints) // convert
                    controlPoints.Add(iModelPointToVector(point));
            }

            // weights stays null when the surface reports none, which selects the non-rational
            // evaluation path.
            List<double> weights = null; // these are organised in the same order as the control points
            if (iModelGeometry.GetWeightCount() != 0)
            {
                IEnumerable<double> iWeights = iModelGeometry.Weights();
                weights = new List<double>();
                foreach (double weight in iWeights)
                    weights.Add(weight);
            }

            // Control points are read as a flat list; EvaluateBSplineSurface treats it as
            // numControlPointsV rows of numControlPointsU points.
            int numControlPointsU = iModelGeometry.GetNumUControlPoint();


            List<double> knotsU = new List<double>();
            bool isClosedU = iModelGeometry.GetClosedU();
            int orderU = iModelGeometry.GetOrderU();
            {
                IEnumerable<double> iModelKnotsU = iModelGeometry.KnotUs();  // these are organised globally
                foreach (double knot in iModelKnotsU)
                    knotsU.Add(knot);
            }


            int numControlPointsV = iModelGeometry.GetNumVControlPoint();


            List<double> knotsV = new List<double>();
            bool isClosedV = iModelGeometry.GetClosedV();
            int orderV = iModelGeometry.GetOrderV();
            {
                IEnumerable<double> iModelKnotsV = iModelGeometry.KnotVs();  // these are organised globally
                foreach (double knot in iModelKnotsV)
                    knotsV.Add(knot);
            }


            // Three corner evaluations gauge the extent: (0,0) to (1,0) along u and (0,0) to (0,1)
            // along v. Their success is not checked; a failed evaluation leaves Zero and the
            // multipliers below stay 1.
            Vector3 xBounds1;
            EvaluateBSplineSurface(0, 0, controlPoints, weights,
                                   numControlPointsU, knotsU, orderU, isClosedU,
                                   numControlPointsV, knotsV, orderV, isClosedV,
                                   out xBounds1);
            Vector3 xBounds2;
            EvaluateBSplineSurface(1, 0, controlPoints, weights,
                                   numControlPointsU, knotsU, orderU, isClosedU,
                                   numControlPointsV, knotsV, orderV, isClosedV,
                                   out xBounds2);
            Vector3 yBounds1;
            EvaluateBSplineSurface(0, 0, controlPoints, weights,
                                   numControlPointsU, knotsU, orderU, isClosedU,
                                   numControlPointsV, knotsV, orderV, isClosedV,
                                   out yBounds1);
            Vector3 yBounds2;
            EvaluateBSplineSurface(0, 1, controlPoints, weights,
                                   numControlPointsU, knotsU, orderU, isClosedU,
                                   numControlPointsV, knotsV, orderV, isClosedV,
                                   out yBounds2);

            // Straight-line distances between corners stand in for the surface's size in each
            // direction.
            double xScale = (xBounds2 - xBounds1).Length();
            double yScale = (yBounds2 - yBounds1).Length();

            double xMultiplier = 1;
            double yMultiplier = 1;
            // The longer direction gets proportionally more divisions; e.g. xScale 10 and yScale 5
            // give xMultiplier 2, so 48 by 24 samples.
            if (xScale != 0 && yScale != 0)
            {
                if (xScale > yScale)
                    xMultiplier = xScale / yScale;
                else
                    yMultiplier = yScale / xScale;
            }


            // Truncated to int, so a 1.5 multiplier gives (int)(1.5 * 24) = 36 divisions.
            int xDivisions = (int)(xMultiplier * mNumSubDivisionsInApproximatedShapes);
            int yDivisions = (int)(yMultiplier * mNumSubDivisionsInApproximatedShapes);

            List<Vector3> points = new List<Vector3>();

            List<int> curFace = new List<int>();
            List<List<int>> faces = new List<List<int>>();


            double vInc = 0;
            // Steps are 1/(divisions - 1) so the first sample lands on 0 and the last on 1; e.g.
            // 24 divisions give 1/23.
            double vIncNorm = 1.0 / (yDivisions - 1);

            bool noError = true;
            // noError stops both loops at the first failed evaluation so no partial grid is kept.
            for (int y = 0; y < yDivisions && noError; ++y)
            {
                List<Vector3> tempList = new List<Vector3>();

                double uInc = 0;
                double uIncNorm = 1.0 / (xDivisions - 1);

                for (int x = 0; x < xDivisions && noError; ++x)
                {
                    Vector3 position;
                    noError &= (EvaluateBSplineSurface((double)uInc, (double)vInc, controlPoints, weights,
                                                       numControlPointsU, knotsU, orderU, isClosedU,
                                                       numControlPointsV, knotsV, orderV, isClosedV,
                                                       out position));
                    if (noError)
                        points.Add(position);

                    // Points are stored row by row at y * xDivisions + x; each cell except the
                    // last row and column adds a quad, e.g. x=0, y=0 with 24 columns gives 0, 24,
                    // 25, 1.
                    if (x != xDivisions - 1 && y != yDivisions - 1)
                    {
                        int yOffs = y * xDivisions;
                        int yOffsP1 = (y + 1) * xDivisions;

                        curFace.Add(x + yOffs);
                        curFace.Add(x + yOffsP1);
                        curFace.Add(x + yOffsP1 + 1);
                        curFace.Add(x + yOffs + 1);

                        faces.Add(curFace);
                        curFace = new List<int>();
                    }

                    uInc += uIncNorm;
                    // Clamping to 1 keeps rounding in the repeated additions from pushing the last
                    // sample past the parameter range.
                    if (uInc > 1)
                        uInc = 1f;
                }

                vInc += vIncNorm;
                if (vInc > 1)
                    vInc = 1f;
            }


            // Faces are added only for a fully evaluated grid, so the indices always refer to
            // existing points.
            if (points.Count != 0 && faces.Count != 0 && noError)
            {
                AddToFacetedSolid(points, faces);
            }
        }



        /// <summary>
        /// These three solid kinds are logged only and produce no geometry.
        /// </summary>
        void ProcessShelledSolid(Bentley.GeometryNET.Common.ShelledSolid iModelGeometry)
        {
            NotImplemented("ProcessShelledSolid");
        }

        void ProcessSolidByRuledSweep(Bentley.GeometryNET.Common.SolidByRuledSweep iModelGeometry)
        {
            NotImplemented(" ProcessSolidByRuledSweep");
        }

        void ProcessSolidBySweptSurface(Bentley.GeometryNET.Common.SolidBySweptSurface iModelGeometry)
        {
            NotImplemented("ProcessSolidBySweptSurface");
        }
        #endregion

        #region Misc
        /// <summary>
        /// Builds a Matrix3 whose rows are right, the recomputed direction and the given direction,
        /// with right from the Vector3 * product of up and direction; the column assignments below
        /// transpose the vectors into rows.
        /// </summary>
        Matrix3 MakeRotationMatrix(Vector3 direction, Vector3 up)
        {
            Vector3 right = (up * direction).GetNormalizedCopy();
            Vector3 newDir = (direction * right).GetNormalizedCopy();
            Matrix3 rotation = Matrix3.Identity;
            {
                // Each column receives the X, Y or Z component of the three vectors, which places
                // the vectors themselves in rows.
                rotation.Column1 = new Vector3(right.X, newDir.X, direction.X);
                rotation.Column2 = new Vector3(right.Y, newDir.Y, direction.Y);
                rotation.Column3 = new Vector3(right.Z, newDir.Z, direction.Z);
            }

            return rotation;
        }
        #endregion

        #region Faceted Objects
        /// <summary>
        /// Approximates a surface swept along a rail: the base curve's points are rotated about the
        /// rail's up axis to follow the rail tangent and shifted along the rail, giving one row of
        /// points per rail sample. Consecutive rows are joined by quads, and each row contributes
        /// an edge list.
        /// </summary>
        void AddCurveAlongCurveAsFacetedObject(Bentley.GeometryNET.Common.ICurve baseCurve,
                                               Bentley.GeometryNET.Common.ICurve railCurve)
        {
            // The base curve must yield at least one point, because its first point is read below.
            List<Vector3> baseVerts = iModelCurveToVertexList(baseCurve);
            List<Vector3> railVerts = iModelCurveToVertexList(railCurve);

            Matrix4 railPlacement = iModelCurvePlacememt(railCurve);
            Matrix4 basePlacement = iModelCurvePlacememt(baseCurve);

            // up is the rail placement's Z axis as a direction: the transformed unit Z minus the
            // translation. Curves without a placement give the identity, so up is Z.
            Vector3 up = (railPlacement * Vector3.ZAxis) - railPlacement.Translation;

            // Base points are made relative to the first point so the rotation below turns the
            // profile about that point rather than the origin.
            Vector3 diff = baseVerts[0];


            List<Vector3> baseCurve_relative = new List<Vector3>();
            for (int i = 0; i < baseVerts.Count; ++i)
                baseCurve_relative.Add(baseVerts[i] - diff);

            List<Vector3> vertices = new List<Vector3>();
            {
                double step = 1.0 / (mNumSubDivisionsInApproximatedShapes - 1.0);
                int numSteps = mNumSubDivisionsInApproximatedShapes;
                Vector3 railStart = iModelCurveEvaluatePosition(railCurve, 0);
                // t advances by 1/(N-1) from 0 while it stays within 1, taking about N rail
                // samples for N subdivisions.
                for (double i = 0; i <= 1; i += step)
                {
                    Vector3 curAxis = iModelCurveEvaluateTangent(railCurve, i);
                    Vector3 railOffset = iModelCurveEvaluatePosition(railCurve, i) - railStart;

                    double angle = 0;

                    // The atan2 angle is taken from the two tangent components perpendicular to
                    // up's dominant axis; e.g. up mostly along Y uses the tangent's X and Z.
                    if (Math.Abs(up.Y) > Math.Abs(up.X) && Math.Abs(up.Y) > Math.Abs(up.Z))
                        angle = Math.Atan2(curAxis.X, curAxis.Z);
                    else if (Math.Abs(up.X) > Math.Abs(up.Y) && Math.Abs(up.X) > Math.Abs(up.Z))
                        angle = Math.Atan2(curAxis.Y, curAxis.Z);
                    else
                        angle = Math.Atan2(curAxis.X, curAxis.Y);

                    // Rotation about up by that angle, as a 4x4 with unit scale and no
                    // translation.
                    Matrix3 m = Matrix3.AxisAngleRotation(up, angle);
                    Matrix4 m2 = Matrix4.ComposeMatrix(m, Vector3.One, Vector3.Zero);

                    Matrix4 m3 = m2;

                    for (int j = 0; j < baseVerts.Count; ++j)
                    {
                        // Each vertex is the rotated relative point moved back to the first base
                        // point and then by the rail's displacement from its start.
                        Vector3 v =  m3 * baseCurve_relative[j] + diff + railOffset;
                        vertices.Add(v);
                    }
                }
            }

            List<int> forwardEdge = new List<int>();
            List<List<int>> forwardEdges = new List<List<int>>();
            
            List<int> faceLine = new List<int>();
            List<List<int>> faceLines = new List<List<int>>();

            int start = 0;
            // start and start1 index the first vertex of the current row and the next row; both
            // advance by the base point count per row.
            int start1 = (int)baseVerts.Count;
            {
                // Quads are built for N-1 row pairs, assuming N rows; e.g. 3 base points and 24
                // rows give 46 quads over 72 vertices.
                for (int i = 0; i < mNumSubDivisionsInApproximatedShapes - 1; ++i)
                {
                    for (int j = 0; j < baseVerts.Count - 1; ++j)
                    {
                        faceLine.Add(start + j);
                        faceLine.Add(start + 1 + j);
                        faceLine.Add(start1 + 1 + j);
                        faceLine.Add(start1 + j);

                        faceLines.Add(faceLine);
                        faceLine = new List<int>();

                        // Each row's edge list holds that row's vertex indices except its last.
                        forwardEdge.Add(start + j);
                    }
                    start += (int)baseVerts.Count;
                    start1 += (int)baseVerts.Count;

                    forwardEdges.Add(forwardEdge);
                    forwardEdge = new List<int>();
                }
            }

            List<List<int>> backwardEdges = new List<List<int>>();
            
            // The quads become the faces and the per-row lists the edges of the faceted piece.
            AddToFacetedSolid(vertices, faceLines, forwardEdges);
        }

        /// <summary>
        /// Stores a polyline as two-index edges between consecutive points with no faces; e.g. 3
        /// points give [0,1] and [1,2]. A single point yields vertices with no edges.
        /// </summary>
        void AddLineAsFacetedObject(List<Vector3> lineVerts)
        {
            if (lineVerts.Count != 0)
            {
                List<int> lineIndexs = new List<int>();
                List<List<int>> lines = new List<List<int>>();
                for (int i = 1; i < lineVerts.Count; ++i)
                {
                    lineIndexs.Add(i - 1);
                    lineIndexs.Add(i);
                    lines.Add(lineIndexs);
                    lineIndexs = new List<int>();
                }

                // A null face list is passed because curves have no faces.
                AddToFacetedSolid(lineVerts, null, lines);
            }
        }
        #endregion

        #region Vertex Methods
        /// <summary>
        /// Samples any supported curve type into points. Unsupported types are logged and return an
        /// empty list. ignorePlacement reaches only chains and arcs; line strings, segments and
        /// B-splines always return coordinates as stored.
        /// </summary>
        List<Vector3> iModelCurveToVertexList(Bentley.GeometryNET.Common.ICurve iModelCurve, bool ignorePlacement = false)
        {
            List<Vector3> verts = new List<Vector3>();

            if (iModelCurve is Bentley.GeometryNET.Common.CurveChain)
            {
                Bentley.GeometryNET.Common.CurveChain iModelCurveChain = iModelCurve as Bentley.GeometryNET.Common.CurveChain;

                verts = iModelCurveChainToVerts(iModelCurveChain, ignorePlacement);
            }
            else if (iModelCurve is Bentley.GeometryNET.Common.CircularArc)
            {
                Bentley.GeometryNET.Common.CircularArc iModelCircleArc = iModelCurve as Bentley.GeometryNET.Common.CircularArc;

                verts = iModelCircularArcToVerts(iModelCircleArc, ignorePlacement);
            }
            else if (iModelCurve is Bentley.GeometryNET.Common.LineString)
            {
                Bentley.GeometryNET.Common.LineString iModelLineString = iModelCurve as Bentley.GeometryNET.Common.LineString;

                verts = iModelLineSringToVerts(iModelLineString);
            }
            else if (iModelCurve is Bentley.GeometryNET.Common.LineSegment)
            {
                Bentley.GeometryNET.Common.LineSegment iModelLineSegment = iModelCurve as Bentley.GeometryNET.Common.LineSegment;

                verts = iModelLineSegmentToVerts(iModelLineSegment);
            }
            else if (iModelCurve is Bentley.GeometryNET.Common.EllipticArc)
            {
                Bentley.GeometryNET.Common.EllipticArc iModelEllipticArc = iModelCurve as Bentley.GeometryNET.Common.EllipticArc;

                verts = iModelEllipticArcToVerts(iModelEllipticArc, ignorePlacement);
            }
            else if (iModelCurve is Bentley.GeometryNET.Common.BsplineCurve)
            {
                Bentley.GeometryNET.Common.BsplineCurve iModelBsplineCurve = iModelCurve as Bentley.GeometryNET.Common.BsplineCurve;

                verts = iModelBSplineCurveToVerts(iModelBsplineCurve);
            }
            else
            {
                NotImplemented("iModelAddPrimCurveToVertexList: " + iModelCurve.GetType() + " (and unknown)");
            }

            return verts;
        }

        /// <summary>
        /// Evaluates a point at parameter t by curve type; unsupported types are logged and return
        /// Vector3.One.
        /// </summary>
        Vector3 iModelCurveEvaluatePosition(Bentley.GeometryNET.Common.ICurve iModelCurve, double t)
        {
            Vector3 position = Vector3.One;

            if (iModelCurve is Bentley.GeometryNET.Common.CurveChain)
            {
                Bentley.GeometryNET.Common.CurveChain iModelCurveChain = iModelCurve as Bentley.GeometryNET.Common.CurveChain;

                // t is shared equally among the chain's curves regardless of their lengths; e.g. 4
                // curves and t 0.6 give 2.4, so curve 2 at local t 0.4.
                double numCurves = iModelCurveChain.Curves().Count();
                int curveIndex = (int)(numCurves * t);
                if (curveIndex == numCurves) --curveIndex;
                // The fractional part of numCurves * t becomes the member curve's own parameter.
                double curveT = (numCurves * t) % 1;

                Bentley.GeometryNET.Common.ICurve curve = iModelCurveChain.Curves().ElementAt(curveIndex);
                return iModelCurveEvaluatePosition(curve, curveT);
            }
            else if (iModelCurve is Bentley.GeometryNET.Common.CircularArc)
            {
                Bentley.GeometryNET.Common.CircularArc iModelCircleArc = iModelCurve as Bentley.GeometryNET.Common.CircularArc;

                position = iModelCircularArcEvaluatePosition(iModelCircleArc, t);
            }
            else if (iModelCurve is Bentley.GeometryNET.Common.LineString)
            {
                Bentley.GeometryNET.Common.LineString iModelLineString = iModelCurve as Bentley.GeometryNET.Common.LineString;

                position = iModelLineStringEvaluatePosition(iModelLineString, t);
            }
            else if (iModelCurve is Bentley.GeometryNET.Common.LineSegment)
            {
                Bentley.GeometryNET.Common.LineSegment iModelLineSegment = iModelCurve as Bentley.GeometryNET.Common.LineSegment;

                position = iModelLineSegmentEvaluatePosition(iModelLineSegment, t);
            }
            else if (iModelCurve is Bentley.GeometryNET.Common.EllipticArc)
            {
                Bentley.GeometryNET.Common.EllipticArc iModelEllipticArc = iModelCurve as Bentley.GeometryNET.Common.EllipticArc;

                position = iModelEllipticArcEvaluatePosition(iModelEllipticArc, t);
            }
            else if (iModelCurve is Bentley.GeometryNET.Common.BsplineCurve)
            {
                Bentley.GeometryNET.Common.BsplineCurve iModelBsplineCurve = iModelCurve as Bentley.GeometryNET.Common.BsplineCurve;

                position = iModelBSplineCurveEvaluatePosition(iModelBsplineCurve, t);
            }
            else
            {
                NotImplemented("iModelCurveEvaluatePosition: " + iModelCurve.GetType() + " (and unknown)");
            }

            return position;
        }

        /// <summary>
        /// Central difference: positions 0.0001 either side of t are subtracted and normalised, so
        /// at t = 0 or 1 one sample falls just outside the curve's range.
        /// </summary>
        Vector3 iModelCurveEvaluateTangent(Bentley.GeometryNET.Common.ICurve iModelCurve, double t)
        {
            double epsilon = 0.0001;
            Vector3 t0 = iModelCurveEvaluatePosition(iModelCurve, t - epsilon);
            Vector3 t1 = iModelCurveEvaluatePosition(iModelCurve, t + epsilon);

            Vector3 tangent = (t1 - t0).GetNormalizedCopy();

            return tangent;
        }

        /// <summary>
        /// Only circular and elliptic arcs carry a placement; any other curve returns the identity.
        /// </summary>
        Matrix4 iModelCurvePlacememt(Bentley.GeometryNET.Common.ICurve iModelCurve)
        {
            Matrix4 placementAll = Matrix4.Identity;

            Bentley.GeometryNET.Common.CircularArc iModelCircleArc = iModelCurve as Bentley.GeometryNET.Common.CircularArc;
            if (iModelCircleArc != null)
            {
                Bentley.GeometryNET.Common.IPlacement placement;
                double radius;
                Bentley.GeometryNET.Angle sweepAngle, startAngle;

                iModelCircleArc.GetCircularArc(out placement, out radius, out startAngle, out sweepAngle);

                placementAll = iModelPlacementToMatrix(placement);

            }

            Bentley.GeometryNET.Common.EllipticArc iModelEllipticArc = iModelCurve as Bentley.GeometryNET.Common.EllipticArc;
            if (iModelEllipticArc != null)
            {
                Bentley.GeometryNET.Common.IPlacement placement;
                double semiMajorAxis, semiMinorAxis;
                Bentley.GeometryNET.Angle sweepAngle, startAngle;

                iModelEllipticArc.GetEllipticArc(out placement, out semiMajorAxis, out semiMinorAxis, out startAngle, out sweepAngle);

                placementAll = iModelPlacementToMatrix(placement);
            }

            return placementAll;
        }



        /// <summary>
        /// Concatenates the sampled member curves, skipping each later curve's first point because
        /// it repeats the previous curve's end; e.g. A-B then B-C gives A, B, C.
        /// </summary>
        List<Vector3> iModelCurveChainToVerts(Bentley.GeometryNET.Common.CurveChain iModelCurveChain, bool ignorePlacement = false)
        {
            List<Vector3> verts = new List<Vector3>();

            {
                int i = 0;
                foreach (Bentley.GeometryNET.Common.IPrimitiveCurve curve in iModelCurveChain.Curves())
                {
                    List<Vector3> curveVerts = iModelCurveToVertexList(curve, ignorePlacement);

                    if (curveVerts.Count != 0)
                    {
                        // i counts member curves, not points, so only the chain's first curve
                        // keeps its starting point.
                        if (i == 0)
                            verts.AddRange(curveVerts);
                        else
                            verts.AddRange(curveVerts.GetRange(1, curveVerts.Count - 1));
                    }
                    ++i;
                }
            }

            return verts;
        }

        /// <summary>
        /// Reads the points by index through TryGetPoint, skipping indices that fail, and repeats
        /// the first point at the end for a closed line string.
        /// </summary>
        List<Vector3> iModelLineSringToVerts(Bentley.GeometryNET.Common.LineString iModelLineString)
        {
            List<Vector3> verts = new List<Vector3>();

            IEnumerable<Bentley.GeometryNET.DPoint3d> points = iModelLineString.Points();

            Vector3 start = Vector3.Zero;
            for (int j = 0; j < iModelLineString.GetPointCount(); ++j)
            {
                Bentley.GeometryNET.DPoint3d nextPoint;
                if (iModelLineString.TryGetPoint(j, out nextPoint)) //  this is a slow function
                {
                    Vector3 nextVert = iModelPointToVector(nextPoint);
                    if (j == 0)
                        start = nextVert;

                    verts.Add(nextVert);
                }
            }

            // The closing point is added only when the string has points, so an empty closed
            // string stays empty.
            if (iModelLineString.IsClosed() && iModelLineString.GetPointCount() > 0)
                verts.Add(start);

            return verts;
        }

        /// <summary>
        /// Finds the point at fraction t of the total length. A cumulative length table locates the
        /// segment, then the point is interpolated within it; an empty line string, or t past every
        /// segment, returns Zero.
        /// </summary>
        Vector3 iModelLineStringEvaluatePosition(Bentley.GeometryNET.Common.LineString iModelLineString, double t)
        {
            var position = Vector3.Zero;

            if (iModelLineString.GetPointCount() > 0)
            {

                double length = 0;
                // lineLength[k] is the distance along the string up to point k, starting at 0.
                List<double> lineLength = new List<double>();
                lineLength.Add(0);
                Vector3 prevPoint = iModelPointToVector(iModelLineString.Points().ElementAt(0)); // slow operation
                for (int i = 1; i < iModelLineString.GetPointCount(); ++i)
                {
                    Vector3 point = iModelPointToVector(iModelLineString.Points().ElementAt(i));
                    double len = point.DistanceToPoint(prevPoint);
                    length += len;
                    lineLength.Add(length);
                    prevPoint = point;
                }

                // Worked example: points (0,0,0), (3,0,0), (3,4,0) give [0,3,7]; t 0.5 gives 3.5,
                // found in segment 1, so subt = (3.5 - 3) / 4 = 0.125 and the result is (3, 0.5,
                // 0).
                double scaledT = length * t;

                for (int i = 0; i < lineLength.Count - 1; ++i)
                {
                    if (scaledT <= lineLength[i + 1])
                    {
                        Vector3 point = iModelPointToVector(iModelLineString.Points().ElementAt(i));
                        Vector3 point2 = iModelPointToVector(iModelLineString.Points().ElementAt(i + 1));
                        Vector3 pointDir = point2 - point;

                        double segmentLength = lineLength[i + 1] - lineLength[i];
                        // Fraction of the way along the matching segment, measured from its start.
                        double subt = (scaledT - lineLength[i]) / segmentLength;

                        position = point + pointDir * subt;
                        break;
                    }

                }
            }

            return position;
        }

        /// <summary>
        /// Returns start and end, plus start again when the segment reports itself closed.
        /// </summary>
        List<Vector3> iModelLineSegmentToVerts(Bentley.GeometryNET.Common.LineSegment iModelLineSegment)
        {
            List<Vector3> verts = new List<Vector3>(); // if not added to within method

            Bentley.GeometryNET.DPoint3d startPoint, endPoint;
            iModelLineSegment.GetLineSegment(out startPoint, out endPoint); // global coords

            verts.Add(iModelPointToVector(startPoint));
            verts.Add(iModelPointToVector(endPoint));
            // Repeating the start closes the polyline for edge building.
            if (iModelLineSegment.IsClosed())
                verts.Add(iModelPointToVector(startPoint));

            return verts;
        }

        /// <summary>
        /// Linear interpolation in global coordinates; t outside 0 to 1 extrapolates along the
        /// line.
        /// </summary>
        Vector3 iModelLineSegmentEvaluatePosition(Bentley.GeometryNET.Common.LineSegment iModelLineSegment, double t)
        {
            Bentley.GeometryNET.DPoint3d startPoint, endPoint;
            iModelLineSegment.GetLineSegment(out startPoint, out endPoint); // global coords

            Vector3 a = iModelPointToVector(startPoint);
            Vector3 b = iModelPointToVector(endPoint);

            Vector3 ba = b - a;

            return a + ba * t;
        }




        /// <summary>
        /// Samples the arc at t = 0, 1/23, 2/23 and so on while t stays within 1, about 24 points.
        /// </summary>
        List<Vector3> iModelEllipticArcToVerts(Bentley.GeometryNET.Common.EllipticArc iModelEllipticArc, bool ignorePlacement = false)
        {
            List<Vector3> verts = new List<Vector3>();

            for (double t = 0; t <= 1; t += 1.0 / (mNumSubDivisionsInApproximatedShapes - 1.0))
                verts.Add(iModelEllipticArcEvaluatePosition(iModelEllipticArc, t, ignorePlacement));


            return verts;
        }

        /// <summary>
        /// Evaluates the arc in its local frame, then applies the placement unless ignorePlacement
        /// is set.
        /// </summary>
        Vector3 iModelEllipticArcEvaluatePosition(Bentley.GeometryNET.Common.EllipticArc iModelEllipticArc, double t, bool ignorePlacement = false)
        {
            // This is similar to but not exactly like a circle. Revist
            Bentley.GeometryNET.Common.IPlacement placement;
            double semiMajorAxis, semiMinorAxis;
            Bentley.GeometryNET.Angle sweepAngle, startAngle;

            iModelEllipticArc.GetEllipticArc(out placement, out semiMajorAxis, out semiMinorAxis, out startAngle, out sweepAngle);

            Matrix4 placementMatrix = iModelPlacementToMatrix(placement);

            // calculate bounds  
            {
                // The angle runs from startAngle through sweepAngle; e.g. start 0 and sweep π at t
                // 0.5 give π/2, which with semi axes 2 and 1 gives the local point (0, 1, 0).
                double angle = startAngle.Radians + sweepAngle.Radians * t;
                Vector3 p = new Vector3(Math.Cos(angle) * semiMajorAxis, Math.Sin(angle) * semiMinorAxis, 0f);
                if (!ignorePlacement)
                    p = placementMatrix * p;
                return p;
            }
        }

        /// <summary>
        /// Same sampling as the elliptic arc, through iModelCircularArcEvaluatePosition.
        /// </summary>
        List<Vector3> iModelCircularArcToVerts(Bentley.GeometryNET.Common.CircularArc iModelCircularArc, bool ignorePlacement = false)
        {
            List<Vector3> verts = new List<Vector3>();

            for (double t = 0; t <= 1; t += 1.0 / (mNumSubDivisionsInApproximatedShapes - 1.0))
                verts.Add(iModelCircularArcEvaluatePosition(iModelCircularArc, t, ignorePlacement));

            return verts;
        }

        Vector3 iModelCircularArcEvaluatePosition(Bentley.GeometryNET.Common.CircularArc iModelCircularArc, double t, bool ignorePlacement = false)
        {
            Bentley.GeometryNET.Common.IPlacement placement;
            double radius;
            Bentley.GeometryNET.Angle sweepAngle, startAngle;

            iModelCircularArc.GetCircularArc(out placement, out radius, out startAngle, out sweepAngle);

            Matrix4 placementMatrix = iModelPlacementToMatrix(placement);

            // calculate bounds
            {
                // Same angle rule as the elliptic arc with one radius; e.g. radius 5, start 0,
                // sweep π/2 and t 1 give the local point (0, 5, 0).
                double angle = startAngle.Radians + sweepAngle.Radians * t;
                Vector3 p = new Vector3(Math.Cos(angle) * radius, Math.Sin(angle) * radius, 0f);
                if (!ignorePlacement)
                    p = placementMatrix * p;
                return p;
            }
        }

        /// <summary>
        /// Samples the B-spline curve at the same parameter steps as the arcs.
        /// </summary>
        List<Vector3> iModelBSplineCurveToVerts(Bentley.GeometryNET.Common.BsplineCurve iModelBSplineCurve)
        {
            List<Vector3> verts = new List<Vector3>();

            for (double t = 0; t <= 1; t += 1.0 / (mNumSubDivisionsInApproximatedShapes - 1.0))
                verts.Add(iModelBSplineCurveEvaluatePosition(iModelBSplineCurve, t));

            return verts;
        }

        /// <summary>
        /// Rereads control points, knots and weights on each call, then evaluates the curve at t
        /// with EvaluateBSpline.
        /// </summary>
        Vector3 iModelBSplineCurveEvaluatePosition(Bentley.GeometryNET.Common.BsplineCurve iModelBSplineCurve, double t)
        {
            List<Vector3> pointsList = new List<Vector3>();
            List<double> weightsList = new List<double>();
            List<double> knotsList = new List<double>();
            bool isClosed = iModelBSplineCurve.GetClosed();
            int order = iModelBSplineCurve.GetOrder();

            IEnumerable<Bentley.GeometryNET.DPoint3d> points;
            points = iModelBSplineCurve.ControlPoints();
            foreach (Bentley.GeometryNET.DPoint3d point in points)
                pointsList.Add(iModelPointToVector(point));


            IEnumerable<double> knots = iModelBSplineCurve.Knots();
            foreach (double knot in knots)
                knotsList.Add(knot);

            // An empty weight list makes EvaluateBSpline choose the non-rational form.
            IEnumerable<double> weights = iModelBSplineCurve.Weights();
            foreach (double weight in weights)
                weightsList.Add(weight);

            Vector3 pointOnCurve;
            EvaluateBSpline(t, pointsList, weightsList, order, knotsList, isClosed, out pointOnCurve);

            return pointOnCurve;
        }



        /// <summary>
        /// Copies the normalised frame's three axes into the first three columns with zero w, sets
        /// the translation and makes M44 1, giving an affine Matrix4.
        /// </summary>
        Matrix4 iModelPlacementToMatrix(Bentley.GeometryNET.Common.IPlacement placement)
        {
            Matrix4 mat = Matrix4.Identity;
            Bentley.GeometryNET.DTransform3d iModelTransform;
            // The normalised frame is used, so the matrix carries the placement's orientation and
            // origin in the form the library returns.
            placement.GetNormalizedFrame(out iModelTransform);

            mat.Column1 = new Vector4(iModelTransform.ColumnX.X, iModelTransform.ColumnX.Y, iModelTransform.ColumnX.Z, 0);
            mat.Column2 = new Vector4(iModelTransform.ColumnY.X, iModelTransform.ColumnY.Y, iModelTransform.ColumnY.Z, 0);
            mat.Column3 = new Vector4(iModelTransform.ColumnZ.X, iModelTransform.ColumnZ.Y, iModelTransform.ColumnZ.Z, 0);
            mat.Translation = new Vector3(iModelTransform.Translation.X, iModelTransform.Translation.Y, iModelTransform.Translation.Z);
            // M44 is set explicitly so the matrix stays affine.
            mat.M44 = 1;

            return mat;
        }

        Vector3 iModelPointToVector(Bentley.GeometryNET.DPoint3d p)
        {
            return new Vector3(p.X, p.Y, p.Z);
        }
        #endregion
        #region member

        /// <summary>
        /// Stores the path before starting the inherited worker because LoadModel reads mFileName.
        /// BackgroundWorker.RunWorkerAsync throws if the worker is already busy.
        /// </summary>
        public void AsynchronousReadIModel(String filename)
        {
            mFileName = filename;
            // Returns immediately; progress comes through the worker's ReportProgress calls in
            // LoadModel.
            mBackgroundWorker.RunWorkerAsync();
        }
        #endregion

        #region External

        // Return true if the B-Spline is valid. False otherwise
        // Remember: B-Splines of other orders can not be evaluated. Normalize those first
        bool EvaluateBSpline(double t, List<Vector3> controlPoints, List<double> weights, int order, List<double> knots, bool isClosed, out Vector3 outPoint)
        {
            // The whole control point list is treated as one row, with row offset 0; weights
            // choose the rational or non-rational form.
            outPoint = Vector3.Zero;
            bool success;
            if (weights == null || weights.Count == 0)
            {
                success = EvaluateNonRationalBSpline(t, controlPoints, controlPoints.Count, order, knots, isClosed, 0, out outPoint);
            }
            else
            {
                success = EvaluateRationalBSpline(t, controlPoints, controlPoints.Count, weights, order, knots, isClosed, 0, out outPoint);
            }

            return success;
        }

        /// <summary>
        /// Sums each basis value times its control point, skipping basis values of 0.001 or less,
        /// and always returns true. rowOffset picks a row out of a flattened surface grid.
        /// </summary>
        bool EvaluateNonRationalBSpline(double t, List<Vector3> controlPoints, int controlPointCount,
                                        int order, List<double> knots, bool isClosed, int rowOffset, out Vector3 outPoint)
        {
            outPoint = Vector3.Zero;

            for (int i = 0; i != controlPointCount; ++i)
            {
                double d = CoxDeBoor(t, i, order, knots);
                // Example: order 2, knots [0,0,1,1] and t 0.25 give basis values 0.75 and 0.25, so
                // the point is 0.75·P0 + 0.25·P1.
                if (d > 0.001)
                {
                    outPoint = outPoint + d * controlPoints[rowOffset + i];
                }
            }

            return true;
        }

        /// <summary>
        /// Weighted sum of control points divided by the sum of the weighted basis values; unlike
        /// the non-rational form, no basis value is skipped.
        /// </summary>
        bool EvaluateRationalBSpline(double t, List<Vector3> controlPoints, int controlPointCount, List<double> weights,
                                     int order, List<double> knots, bool isClosed, int rowOffset, out Vector3 outPoint)
        {
            outPoint = Vector3.Zero;
            double weightOffset = 0;
            for (int i = 0; i != controlPointCount; ++i)
            {
                double d = CoxDeBoor(t, i, order, knots);

                double weightMul = d * weights[rowOffset + i];

                outPoint = outPoint + controlPoints[rowOffset + i] * weightMul;
                weightOffset += weightMul;
            }

            // Dividing by the summed weights keeps the result a weighted average; equal weights
            // reduce it to the non-rational result.
            outPoint = outPoint / weightOffset;

            return true;
        }

        /// <summary>
        /// Evaluates a surface point in two passes: each of the V rows is evaluated as a curve in
        /// u, then those points serve as control points of a curve in v. Only open, non-rational
        /// surfaces are handled; any other returns false with Zero.
        /// </summary>
        bool EvaluateBSplineSurface(double u, double v,
                                    List<Vector3> controlPoints, List<double> weights,
                                    int controlPointCountU, List<double> knotsU, int orderU, bool isClosedU,
                                    int controlPointCountV, List<double> knotsV, int orderV, bool isClosedV,
                                    out Vector3 outPoint)
        {
            bool success = false;
            outPoint = Vector3.Zero;

            // Closed or weighted surfaces fall through with success still false.
            if (!isClosedU && !isClosedV)
            {
                if (weights == null || weights.Count == 0)
                {
                    success = true;

                    List<Vector3> uCurves = new List<Vector3>();
                    // Control points are row-major with u varying fastest, so row i starts at i *
                    // controlPointCountU; e.g. a 4 by 3 grid gives three row evaluations.
                    for (int i = 0; i != controlPointCountV; ++i)
                    {
                        int offsetU = i * controlPointCountU;
                        Vector3 p;
                        success &= CalculateU(u, controlPoints, weights,
                                              controlPointCountU, knotsU, orderU, isClosedU, offsetU, out p);
                        if (!success)
                            break;
                        uCurves.Add(p);
                    }

                    if (success)
                    {
                        // The per-row points become a temporary non-rational curve in v.
                        success &= EvaluateBSpline(v, uCurves, null, orderV, knotsV, isClosedV, out outPoint);
                    }
                }
            }

            return success;
        }

        // used in a triple loop for surfaces or double for curves with each row at a time
        bool CalculateU(double t, List<Vector3> controlPoints, List<double> weights,
                        int controlPointCountU, List<double> knotsU, int orderU, bool isClosed, int rowOffset, out Vector3 outPoint)
        {
            // Like EvaluateBSpline but with an explicit point count and row offset, so one row of
            // a flattened surface grid can be evaluated.
            bool success = false;
            outPoint = Vector3.Zero;
            if (weights == null || weights.Count == 0)
            {
                success = EvaluateNonRationalBSpline(t, controlPoints, controlPointCountU, orderU, knotsU, isClosed, rowOffset, out outPoint);
            }
            else
            {
                success = EvaluateRationalBSpline(t, controlPoints, controlPointCountU, weights, orderU, knotsU, isClosed, rowOffset, out outPoint);
            }

            return success;
        }



        /// <summary>
        /// Recursive B-spline basis function N(i, order) at u. Knots must hold at least
        /// controlPointCount + order values, since Knots[i + order] is read for each control point
        /// index i; the recursion makes about 2^(order-1) calls per basis value.
        /// </summary>
        double CoxDeBoor(double u, int i, int order, List<double> Knots)
        {
            // Order 1 is a step function that is 1 when u lies within [Knots[i], Knots[i+1]], both
            // ends included.
            if (order == 1)
            {
                if (Knots[i] <= u && u <= Knots[i + 1])
                {
                    return 1;
                }
                else return 0;
            }
            else
            {
                // A zero-length interval skips its term, giving 0 instead of dividing by zero;
                // e.g. knots [0,0,1,1], i 0, order 2 skip the first term.
                double firstKnotInterval = Knots[i + order - 1] - Knots[i];
                double secondKnotInterval = Knots[i + order] - Knots[i + 1];

                double first = 0;
                double second = 0;

                if (firstKnotInterval > 0)
                {
                    first = (u - Knots[i]) / firstKnotInterval * CoxDeBoor(u, i, order - 1, Knots);
                }

                if (secondKnotInterval > 0)
                {
                    second = (Knots[i + order] - u) / secondKnotInterval * CoxDeBoor(u, i + 1, order - 1, Knots);
                }

                return first + second;
            }
        }

        #endregion
    }
}
