/*
 * Converts a DWG drawing into a StruWalkerModel on the base class's background worker.
 * AsynchronousReadRealDWGFile stores the path and starts the worker. The LoadModel override opens
 * the database and walks model space. It walks paper space too, but only when model space added no
 * wire geometry. Each entity is dispatched by type. Lines, polylines, splines, curves, hatch
 * boundaries and text are moved into world coordinates and merged into the shared mLinesSolid,
 * which becomes one entity at the end. Poly-face meshes and proxies become entities at once, and
 * block references and dimension blocks recurse with a composed transform.
 */
using System;
using System.IO;

using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using TALLENEX.Shared.Graphics3D;

using Teigha.Core;
using Teigha.TD;

using System.Collections.Generic;

using System.Linq;

namespace TALLENEX.Applications.StruWalker.Controls
{
    /// <summary>
    /// The fields carry state between AsynchronousReadRealDWGFile, LoadModel and the Process
    /// methods. LoadModel creates a new mModel on each run but does not clear mLinesSolid.
    /// </summary>
    public sealed class OpenDWGImport : BaseImport
    {
        /// <summary>
        /// OdInfinity does not get loaded somehow.
        /// assigned a arbitaru value
        /// </summary>
        private const double OpenDWGInfinity = 1e+20;

        /// <summary>
        /// Set by AsynchronousReadRealDWGFile before the worker starts. LoadModel uses it both for
        /// the model name and to open the database.
        /// </summary>
        string mFilePath = null;
        /// <summary>
        /// The model being built. Converters that create Body and Entity objects pass it as owner,
        /// so LoadModel creates it before any entity is processed.
        /// </summary>
        StruWalkerModel mModel = null;
        /// <summary>
        /// Optional target plane. When null, LoadModel leaves the model's ModelTransform as the
        /// constructor set it.
        /// </summary>
        TALLENEX.Shared.Geometry.SolidModel.Plane mDrawingPlane = null;

        /// <summary>
        /// Collects all wire geometry in world coordinates: lines, polylines, splines, curves,
        /// hatch boundaries and text strokes. The first contributor creates it and later ones
        /// append through Add. LoadModel wraps it in one entity, and whether it is still null also
        /// decides if paper space is read.
        /// </summary>
        TALLENEX.Shared.Geometry.SolidModel.FacetedSolid mLinesSolid = null;

        /// <summary>
        ///  Constructor for the DWG import
        /// </summary>
        /// <param name="importToExistingDocument">Whether to create a new model or to add to the existing one</param>
        public OpenDWGImport(bool importToExistingDocument) : base(importToExistingDocument)
        { }

        /// <summary>
        /// Passes the alternate-handling flag on to the base and sets no drawing plane.
        /// </summary>
        public OpenDWGImport(bool importToExistingDocument, bool useAlternateImportHandling)
            : base(importToExistingDocument, useAlternateImportHandling)
        { }

        /// <summary>
        /// Stores a drawing plane that LoadModel uses to rotate and offset the whole imported model
        /// after conversion.
        /// </summary>
        public OpenDWGImport(bool importToExistingDocument, TALLENEX.Shared.Geometry.SolidModel.Plane drawingPlane)
            : base(importToExistingDocument)
        { mDrawingPlane = drawingPlane; }

        /// <summary>
        /// Combines the alternate-handling flag with a drawing plane, so both the base behaviour
        /// and the final model placement are set.
        /// </summary>
        public OpenDWGImport(bool importToExistingDocument, bool useAlternateImportHandling, TALLENEX.Shared.Geometry.SolidModel.Plane drawingPlane)
            : base(importToExistingDocument, useAlternateImportHandling)
        { mDrawingPlane = drawingPlane; }

        /// <summary>
        /// Starts reading the given DWG file in the background
        /// </summary>
        /// <param name="filename">Path of the DWG file</param>
        public void AsynchronousReadRealDWGFile(string filename)
        {
            // The path is stored before RunWorkerAsync because LoadModel, run by the worker, reads
            // it to name the model and open the file.
            mFilePath = filename;

            // start background worker
            mBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs the whole conversion in this order: set up the model, initialize the DWG library,
        /// read the file, convert model space and possibly paper space, shut the library down. It
        /// then turns the collected wire solid into an entity and applies the drawing plane. The
        /// returned object is the one held in mModel.
        /// </summary>
        protected override StruWalkerModel LoadModel()
        {
            mModel = new StruWalkerModel(StruWalkerModel.ModelSource.OpenDWG);
            mModel.Name = Path.GetFileNameWithoutExtension(mFilePath);
            // An identifier is generated only when the new model lacks one, so any identifier
            // already present is kept.
            if (string.IsNullOrEmpty(mModel.Identifier))
            {
                mModel.Identifier = Guid.NewGuid().ToString();
            }
            mModel.ModelScale = Vector3.One * 1000.0;

            // An outer transaction is opened before library initialization and an inner one around
            // reading. They are stopped inner first, then StopAll runs before odUninitialize.
            MemoryManager mm = MemoryManager.GetMemoryManager();
            MemoryTransaction mtr = mm.StartTransaction();

            BIMReviewHostAppServices hostApp = new BIMReviewHostAppServices();

            // The ExSystemServices object implements the pure virtual
            // protocol class OdRxSystemServices.  It is instantiated on
            // the stack and passed in to odInitialize() to initialize the
            // static system services member variable.
            ExSystemServices svcs = new ExSystemServices();
            TD_Db.odInitialize(svcs);
            Globals.odrxDynamicLinker().loadModule("ExFieldEvaluator"); //Loads a field evaluator so that DWGTrueViews are properly processed.

            MemoryTransaction mt1 = mm.StartTransaction();
            OdDbDatabase db = hostApp.readFile(mFilePath, true, false, FileShareMode.kShareDenyNo, "");
            // If readFile returns null, no entities are converted. The model then returns with
            // only its name, identifier and scale, plus the drawing-plane transform when a plane
            // was given.
            if (db != null)
            {
                TD_Db.oddbEvaluateFields(db, 1); //Required for DWGTrueViews to display properly.
                                          //Want block-space entities to be parented under the model structure first.

                // Process all model space first
                var modelSpace = db.getModelSpaceId().safeOpenObject() as OdDbBlockTableRecord;
                // Model space is walked with the identity parent transform and with progress
                // reporting on. Blocks reached from here recurse without reporting progress.
                ProcessBlockTableRecord(modelSpace, Matrix4.Identity, true);

                //Want all paper-space entities after.
                //DWG stores its model-space and paper-space entities separately in the database, so we want to take all of the model-space entities
                //and add it to the bottom of the scene graph, then take all of the entities under paper-space and add to the bottom afterwards.
                //Usually there will be no paper-space entities unless the drawing is an AutoCAD layout.
                if (mLinesSolid == null)
                {
                    // Paper space is read only when model space left mLinesSolid null. Meshes and
                    // proxies do not count towards that test, so a drawing whose model space holds
                    // only meshes still gets its paper space read.
                    var paperSpace = db.getPaperSpaceId().safeOpenObject() as OdDbBlockTableRecord;
                    ProcessBlockTableRecord(paperSpace, Matrix4.Identity, true);
                }
            }

            // All reads from the database happen before this point. After uninitialization only
            // TALLENEX objects are used.
            mm.StopTransaction(mt1);
            mm.StopTransaction(mtr);

            mm.StopAll();
            TD_Db.odUninitialize();

            //The ::odUninit() function will properly reset the shared pointers and clear the DWG 
            Helpers.odUninit();

            // All wire geometry becomes a single entity with identity transform, because its
            // vertices were already moved into world coordinates when they were added.
            if (mLinesSolid != null)
            {
                Body body = new Body(mModel, mLinesSolid);
                Entity entity = new Entity(mModel, body, Matrix4.Identity);
                mModel.AddEntity(entity);
            }

            if (mDrawingPlane != null)
            {
                // Rotates the Z axis onto the plane normal and moves the model along the normal by
                // minus the plane distance. For example, normal (0,0,1) with distance 5 gives no
                // rotation and a translation of (0,0,-5) at unit scale.
                Quaternion rotate = Vector3.ZAxis.GetRotationTo(mDrawingPlane.Normal);
                Vector3 translation = mDrawingPlane.Normal * -mDrawingPlane.Distance;
                mModel.ModelTransform = Matrix4.ComposeMatrix(rotate.GetRotationMatrix(), Vector3.One, translation);
            }

            return mModel;
        }

        /// <summary>
        /// Hands every entity of a block table record to ProcessEntity with the same parent
        /// transform. When progress is reported, the iterator is walked twice: first only to count
        /// the entities, then to process them.
        /// </summary>
        void ProcessBlockTableRecord(OdDbBlockTableRecord tableRecord, Matrix4 parentTransform, bool reportProgress)
        {
            var iter = tableRecord.newIterator();

            int count = 0;
            int index = 0;

            if (reportProgress)
            {
                iter.start();
                while (!iter.done())
                {
                    count++;
                    iter.step();
                }
            }

            iter.start();
            while (!iter.done())
            {
                OdDbEntity entity = iter.entity();
                ProcessEntity(entity, parentTransform);
                iter.step();

                if(reportProgress)
                {
                    // Progress is reported before index is incremented, so four entities report 0,
                    // 25, 50 and 75. An empty record never enters the loop, so a count of 0 never
                    // reaches this division.
                    BackgroundWorker.ReportProgress((int)((100f / count) * index));
                    index++;
                }
            }
        }

        /// <summary>
        /// Routes an entity to its converter by runtime type, and only the first matching branch
        /// runs. Entities produced by exploding hatches and leaders come back through here as well.
        /// </summary>
        void ProcessEntity(OdDbEntity entity, Matrix4 parentTransform)
        {
            // Writes the library class name, the managed type name and the layer of every visited
            // entity to the console.
            System.Console.WriteLine();
            System.Console.WriteLine(entity.isA().ToString());
            System.Console.WriteLine(entity.GetType().Name);
            System.Console.WriteLine("Layer = {0}", entity.layer());

            if (entity.hasFields())
            {
                OdDbDictionary fields = entity.getFieldDictionary().safeOpenObject() as OdDbDictionary;
                if (fields != null)
                {
                    for (OdDbDictionaryIterator it = fields.newIterator(); !it.done(); it.next())
                    {
                        OdDbObject fieldObject = it.objectId().safeOpenObject();
                    }
                }
            }

            // OdDbLine, OdDbPolyline and OdDbSpline are tested before OdDbCurve because they are
            // curve subclasses. Moving the OdDbCurve test up would send them to the generic
            // sampler in ProcessCurve.
            if (entity is OdDbLine)
            {
                ProcessLine((OdDbLine)entity, parentTransform);
            }
            else if (entity is OdDbPolyline)
            {
                ProcessPolyLine((OdDbPolyline)entity, parentTransform);
            }
            else if (entity is OdDbSpline)
            {
                ProcessSpline((OdDbSpline)entity, parentTransform);
            }
            else if (entity is OdDbCurve)
            {
                ProcessCurve((OdDbCurve)entity, parentTransform);
            }
            else if (entity is OdDbPolyFaceMesh)
            {
                ProcessPolyFaceMesh((OdDbPolyFaceMesh)entity, parentTransform);
            }
            else if (entity is OdDbProxyEntity)
            {
                ProcessProxyObject((OdDbProxyEntity)entity, parentTransform);
            }
            else if (entity is OdDbBlockReference)
            {
                // A block reference adds no geometry of its own. Its block definition is walked
                // with the parent transform times the reference's block transform, so nested
                // references compose their transforms down the hierarchy.
                OdDbBlockReference subBlockRefernce = (OdDbBlockReference)entity;
                OdGeMatrix3d blockTransform = subBlockRefernce.blockTransform();
                Matrix4 odGeMatrix = ConvertOdGeMatrix(blockTransform);

                OdDbBlockTableRecord nestedblockTableRecord = subBlockRefernce.blockTableRecord().safeOpenObject() as OdDbBlockTableRecord;
                if (nestedblockTableRecord != null)
                {
                    ProcessBlockTableRecord(nestedblockTableRecord, parentTransform * odGeMatrix, false);
                }
            }
            else if (entity is OdDbMText)
            {
                ProcessMText((OdDbMText)entity, parentTransform);
            }
            else if (entity is OdDbText)
            {
                ProcessText((OdDbText)entity, parentTransform);
            }
            else if (entity is OdDbImage)
            {
                ProcessImage(entity as OdDbImage);
            }
            else if (entity is OdDbHatch)
            {
                ProcessHatch((OdDbHatch)entity, parentTransform);
            }
            else if (entity is OdDbDimension)
            {
                // Dimensions are stored as an anonymous block
                ProcessDimension((OdDbDimension)entity, parentTransform);
            }
            else if(entity is OdDbMLeader)
            {
                ProcessLeader((OdDbMLeader)entity, parentTransform);
            }
            else if (entity is OdDbViewport)
            {
                OdDbViewport viewPort = entity as OdDbViewport;
                if (viewPort != null)
                {
                }
            }
            else if (entity is OdDbFrame)
            {
            }
            else if (entity is OdDbUnderlayReference)
            {
            }
        }

        /// <summary>
        /// Turns a hatch into wire edges in two steps. First its exploded entities are dispatched
        /// as ordinary entities. Then its boundary loops are sampled into sections in the hatch's
        /// plane coordinates (z = 0) and moved to world space.
        /// </summary>
        void ProcessHatch(OdDbHatch hatch, Matrix4 parentTransform)
        {
            var index = 0;
            List<TALLENEX.Shared.Geometry.Vector3> vertices = new List<TALLENEX.Shared.Geometry.Vector3>();
            List<List<int>> faceSections = new List<List<int>>();

            var hatchEntities = new OdRxObjectPtrArray();
            // Each entity that explode places in the array is dispatched with the hatch's parent
            // transform, which can add wire geometry before the boundary is added.
            var hatchExplodeResult = hatch.explode(hatchEntities);
            for(var entityIndex = 0; entityIndex < hatchEntities.Count; entityIndex++)
            {
                ProcessEntity(hatchEntities[entityIndex] as OdDbEntity, parentTransform);
            }

            for (int loopIndex = 0; loopIndex < hatch.numLoops(); loopIndex++)
            {
                OdDbHatch.HatchLoopType loopType = (OdDbHatch.HatchLoopType)hatch.loopTypeAt(loopIndex);

                // Polyline loops are read as a point list. Every other loop is read as an array of
                // 2D curve edges.
                if ((loopType & OdDbHatch.HatchLoopType.kPolyline) == OdDbHatch.HatchLoopType.kPolyline)
                {
                    var edgeSection = new List<int>();

                    OdGePoint2dArray points = new OdGePoint2dArray();
                    OdGeDoubleArray bulges = new OdGeDoubleArray();

                    hatch.getLoopAt(loopIndex, points, bulges);
                    // The first point is appended again to close the loop. Four boundary points
                    // therefore give five vertices and one section of five consecutive indices.
                    foreach (OdGePoint2d point in points.Concat(points.Take(1)))
                    {
                        vertices.Add(new TALLENEX.Shared.Geometry.Vector3(point.x, point.y, 0));
                        edgeSection.Add(index++);
                    }

                    faceSections.Add(edgeSection);
                }
                else
                {
                    // Each edge of a non-polyline loop becomes its own edge section, so a loop of
                    // three arcs gives three sections.
                    EdgeArray loop = new EdgeArray();
                    hatch.getLoopAt(loopIndex, loop);
                    for (int edgeIndex = 0; edgeIndex < loop.Count; edgeIndex++)
                    {
                        var edgeSection = new List<int>();

                        OdGeCurve2d itm = loop[edgeIndex];
                        OdGeInterval interval = new OdGeInterval();
                        itm.getInterval(interval);
                        interval.getBounds(out double min, out double max);

                        var type = itm.type();
                        // Straight segments need only their two end parameters, giving a two-index
                        // section.
                        if (type == OdGe.EntityId.kLineSeg2d)
                        {
                            var point = itm.evalPoint(min);
                            vertices.Add(new TALLENEX.Shared.Geometry.Vector3(point.x, point.y, 0));
                            edgeSection.Add(index);
                            index++;

                            point = itm.evalPoint(max);
                            vertices.Add(new TALLENEX.Shared.Geometry.Vector3(point.x, point.y, 0));
                            edgeSection.Add(index);
                            index++;
                        }
                        else
                        {
                            var point = itm.evalPoint(min);
                            vertices.Add(new TALLENEX.Shared.Geometry.Vector3(point.x, point.y, 0));
                            edgeSection.Add(index++);

                            // Other curve edges are sampled in steps of one 24th of their
                            // parameter interval. The check keeps only points strictly inside the
                            // interval, so the start and end, which are added separately, are not
                            // duplicated at t = 0.
                            for(var t = 0.0; t < 1.0; t += 1.0 / 24.0)
                            {
                                var param = min + t * (max - min);
                                if (param > min && param < max)
                                {
                                    point = itm.evalPoint(param);
                                    vertices.Add(new TALLENEX.Shared.Geometry.Vector3(point.x, point.y, 0));
                                    edgeSection.Add(index++);
                                }
                            }

                            point = itm.evalPoint(max);
                            vertices.Add(new TALLENEX.Shared.Geometry.Vector3(point.x, point.y, 0));
                            edgeSection.Add(index++);
                        }

                        faceSections.Add(edgeSection);
                    }
                }
            }

            // When getCompoundObjectTransform does not return eOk, the hatch's own transform stays
            // identity.
            Matrix4 hatchTransform = Matrix4.Identity;
            var odGeMatrix = new OdGeMatrix3d();
            var res11 = hatch.getCompoundObjectTransform(odGeMatrix);
            if (res11 == OdResult.eOk)
            {
                hatchTransform = ConvertOdGeMatrix(odGeMatrix);
            }

            // Vertices are baked into world coordinates, applying the hatch's transform first and
            // the parent transform after it.
            var transform = parentTransform * hatchTransform;
            for(var i = 0; i < vertices.Count; i++)
            {
                vertices[i] = transform * vertices[i];
            }

            // Section indices count from 0 within this call's vertex list. They are passed in the
            // same argument slot that the other wire converters use for their edge sections.
            if (mLinesSolid == null)
            {
                mLinesSolid = new FacetedSolid(vertices, null, faceSections);
            }
            else
            {
                mLinesSolid.Add(vertices, null, faceSections);
            }
        }

        void ProcessLeader(OdDbMLeader leader, Matrix4 parentTransform)
        {
            var leaderEntities = new OdRxObjectPtrArray();
            // Multileaders are exploded into simpler entities, and each one is dispatched again
            // with the leader's parent transform.
            var leaderExplodeResult = leader.explode(leaderEntities);

            for (var entityIndex = 0; entityIndex < leaderEntities.Count; entityIndex++)
            {
                ProcessEntity(leaderEntities[entityIndex] as OdDbEntity, parentTransform);
            }
        }

        /// <summary>
        /// Dimension graphics live in a block. That block is walked with the caller's transform,
        /// and no extra block transform is applied.
        /// </summary>
        void ProcessDimension(OdDbDimension dimension, Matrix4 parentTransform)
        {
            OdDbBlockTableRecord block = OdDbBlockTableRecord.cast(dimension.dimBlockId().openObject());
            if (block != null)
            {
                ProcessBlockTableRecord(block, parentTransform, false);
            }
        }

        /// <summary>
        /// Reads a raster image's frame vertices and writes them to the console. No geometry is
        /// added to the model.
        /// </summary>
        void ProcessImage(OdDbImage image)
        {
            if (image is OdDbRasterImage)
            {
                OdDbRasterImage imageR = (OdDbRasterImage)image;
                OdGePoint3dArray pts = new OdGePoint3dArray();
                imageR.getVertices(pts);

                for (int j = 0; j < pts.Count; j++)
                {
                    Console.WriteLine("Frame Vertex {0} = {1}", j, pts[j]);
                }
            }
        }

        /// <summary>
        /// Builds vector text fitted to the MText's actual width and height. It then places the
        /// text at its location with its rotation and adds it to the wire geometry.
        /// </summary>
        void ProcessMText(OdDbMText text, Matrix4 parentTransform)
        {
            string content = text.text().ToString();
            // MText paragraph breaks written as \P become newlines before the text reaches the
            // font manager.
            content = content.Replace("\\P", "\n");

            FacetedSolid textSolid = FontManager.CreateVectorTextSolidWithinBounds(content, new TALLENEX.Shared.Geometry.Vector2(text.actualWidth(), text.actualHeight()));

            double offsetX;
            double offsetY;
            Matrix4 textTransform = Matrix4.Identity;
            // The bounds are measured with the identity transform, before any placement, and are
            // used only for the alignment offsets.
            TALLENEX.Shared.Geometry.Box bounds = textSolid.GetBoundingBox(textTransform);

            // Left-aligned text shifts by half its bounding width in +X and right-aligned text by
            // half in -X. A width of 10 gives +5 or -5, and every other mode gives 0. The vertical
            // modes work the same way for bottom and top.
            switch (text.horizontalMode())
            {
                case TextHorzMode.kTextLeft:
                    offsetX = bounds.Size.X / 2.0;
                    break;
                case TextHorzMode.kTextRight:
                    offsetX = -(bounds.Size.X / 2.0);
                    break;
                default:
                    offsetX = 0.0;
                    break;
            }

            switch (text.verticalMode())
            {
                case TextVertMode.kTextBottom:
                    offsetY = bounds.Size.Y / 2.0;
                    break;
                case TextVertMode.kTextTop:
                    offsetY = -(bounds.Size.Y / 2.0);
                    break;
                default:
                    offsetY = 0.0;
                    break;
            }

            OdGePoint3d location = text.location();
            textTransform.Matrix3 = TALLENEX.Shared.Geometry.Matrix3.ZRotation(text.rotation());
            // The alignment offsets are added to the location as they are; the text rotation is
            // not applied to them.
            textTransform.Translation = new TALLENEX.Shared.Geometry.Vector3(location.x + offsetX, location.y + offsetY, location.z);

            var transform = parentTransform * textTransform;
            // Transform changes textSolid in place, and afterwards its vertices are in world
            // coordinates.
            textSolid.Transform(transform);

            // When text is the first wire geometry, its own solid becomes the accumulator, so
            // later Add calls extend this text solid.
            if (mLinesSolid == null)
            {
                mLinesSolid = textSolid;
            }
            else
            {
                mLinesSolid.Add(textSolid.Vertices, null, textSolid.EdgeSections);
            }
        }

        /// <summary>
        /// Single-line text is scaled by its height in both directions. Placement comes from the
        /// compound transform when that call returns eOk, and otherwise from the position and
        /// rotation.
        /// </summary>
        void ProcessText(OdDbText text, Matrix4 parentTransform)
        {
            FacetedSolid textSolid = FontManager.CreateVectorTextSolidUsingScale(text.textString().ToString(), new TALLENEX.Shared.Geometry.Vector2(text.height(), text.height()));

            Matrix4 textTransform = Matrix4.Identity;
            var odGeMatrix = new OdGeMatrix3d();
            var res11 = text.getCompoundObjectTransform(odGeMatrix);
            if (res11 == OdResult.eOk)
            {
                textTransform = ConvertOdGeMatrix(odGeMatrix);
            }
            else
            {
                OdGePoint3d position = text.position();
                textTransform.Matrix3 = TALLENEX.Shared.Geometry.Matrix3.ZRotation(text.rotation());
                textTransform.Translation = new TALLENEX.Shared.Geometry.Vector3(position.x, position.y, position.z);
            }

            var transform = parentTransform * textTransform;
            textSolid.Transform(transform);

            if (mLinesSolid == null)
            {
                mLinesSolid = textSolid;
            }
            else
            {
                mLinesSolid.Add(textSolid.Vertices, null, textSolid.EdgeSections);
            }
        }

        /// <summary>
        /// Splits each axis of the matrix into a unit direction and a length. It then multiplies
        /// the coordinate system built from the unit axes and origin by a pure scale matrix of the
        /// axis lengths. For example, an x axis of (2,0,0) gives direction (1,0,0) and scale
        /// (2,1,1). The identity matrix returns early.
        /// </summary>
        Matrix4 ConvertOdGeMatrix(OdGeMatrix3d matrix)
        {
            if(matrix.isEqualTo(OdGeMatrix3d.kIdentity))
            {
                return Matrix4.Identity;
            }

            var xAxis = matrix.getCsXAxis();
            var normalizedX = new Vector3(xAxis.x, xAxis.y, xAxis.z).GetNormalizedCopy();

            var yAxis = matrix.getCsYAxis();
            var normalizedY = new Vector3(yAxis.x, yAxis.y, yAxis.z).GetNormalizedCopy();

            var zAxis = matrix.getCsZAxis();
            var normalizedZ = new Vector3(zAxis.x, zAxis.y, zAxis.z).GetNormalizedCopy();

            var origin = matrix.getCsOrigin();
            var translation = new Vector3(origin.x, origin.y, origin.z);
            return (Matrix4)new CoordinateSystem(normalizedX, normalizedY, normalizedZ, translation) *
                Matrix4.ComposeMatrix(Matrix4.Identity.Matrix3, new Vector3(xAxis.length(), yAxis.length(), zAxis.length()), new Vector3(0.0, 0.0, 0.0));
        }

        /// <summary>
        /// A line becomes one section holding two vertices. The compound transform and the parent
        /// transform are baked into both vertices.
        /// </summary>
        void ProcessLine(OdDbLine line, Matrix4 parentTransform)        
        {
            var vertices = new List<TALLENEX.Shared.Geometry.Vector3>();
            var start = line.startPoint();
            vertices.Add(new TALLENEX.Shared.Geometry.Vector3(start.x, start.y, start.z));
            var end = line.endPoint();
            vertices.Add(new TALLENEX.Shared.Geometry.Vector3(end.x, end.y, end.z));
            var edgeSections = new List<List<int>>();
            edgeSections.Add(new List<int>() { 0, 1 });

            Matrix4 lineTransform = Matrix4.Identity;
            var odGeMatrix = new OdGeMatrix3d();
            var res11 = line.getCompoundObjectTransform(odGeMatrix);
            if (res11 == OdResult.eOk)
            {
                lineTransform = ConvertOdGeMatrix(odGeMatrix);
            }

            var transform = parentTransform * lineTransform;
            for (var i = 0; i < vertices.Count; i++)
                vertices[i] = transform * vertices[i];

            if (mLinesSolid == null)
            {
                mLinesSolid = new FacetedSolid(vertices, null, edgeSections);
            }
            else
            {
                mLinesSolid.Add(vertices, null, edgeSections);
            }
        }

        /// <summary>
        /// Collects the vertices in order. A closed polyline repeats vertex 0 at the end, so a
        /// closed three-vertex polyline yields indices 0, 1, 2, 3, with vertex 3 equal to vertex 0.
        /// </summary>
        void ProcessPolyLine(OdDbPolyline polyline, Matrix4 parentTransform)
        {
            var numVert = (int)polyline.numVerts();

            var vertices = new List<TALLENEX.Shared.Geometry.Vector3>();
            var indices = new List<int>();

            for (int j = 0; j < numVert; j++)
            {
                OdGePoint3d point = new OdGePoint3d();
                polyline.getPointAt((uint)j, point);
                vertices.Add(new TALLENEX.Shared.Geometry.Vector3(point.x, point.y, point.z));
                indices.Add(j);
            }

            if (polyline.isClosed())
            {
                OdGePoint3d point = new OdGePoint3d();
                polyline.getPointAt(0, point);
                vertices.Add(new TALLENEX.Shared.Geometry.Vector3(point.x, point.y, point.z));
                indices.Add(indices.Last() + 1);
            }

            var edgeSections = new List<List<int>>();
            edgeSections.Add(indices);

            Matrix4 polyLineTransform = Matrix4.Identity;
            var odGeMatrix = new OdGeMatrix3d();
            var res11 = polyline.getCompoundObjectTransform(odGeMatrix);
            if (res11 == OdResult.eOk)
            {
                polyLineTransform = ConvertOdGeMatrix(odGeMatrix);
            }

            var transform = parentTransform * polyLineTransform;
            for (var i = 0; i < vertices.Count; i++)
                vertices[i] = transform * vertices[i];

            if (mLinesSolid == null)
            {
                mLinesSolid = new FacetedSolid(vertices, null, edgeSections);
            }
            else
            {
                mLinesSolid.Add(vertices, null, edgeSections);
            }
        }

        /// <summary>
        /// Samples the spline in 24 equal parameter steps from its start to its end parameter;
        /// params 0 to 6, for example, give a step of 0.25. Points that fail to evaluate are
        /// skipped without using an index, so the indices stay consecutive.
        /// </summary>
        void ProcessSpline(OdDbSpline spline, Matrix4 parentTransform)
        {
            var index = 0;

            double start = 0.0;
            spline.getStartParam(out start);

            double end = 0.0;
            spline.getEndParam(out end);

            var step = (end - start) / 24;

            var vertices = new List<TALLENEX.Shared.Geometry.Vector3>();
            var edgeSection = new List<int>();

            for (var i = start; i <= end; i += step)
            {
                OdGePoint3d pointT = new OdGePoint3d();
                var result = spline.getPointAtParam(i, pointT);
                if (result == OdResult.eOk)
                {
                    vertices.Add(new TALLENEX.Shared.Geometry.Vector3(pointT.x, pointT.y, pointT.z));
                    edgeSection.Add(index++);
                }
            }

            var edgeSections = new List<List<int>>();
            edgeSections.Add(edgeSection);

            Matrix4 splineTransform = Matrix4.Identity;
            var odGeMatrix = new OdGeMatrix3d();
            var res11 = spline.getCompoundObjectTransform(odGeMatrix);
            if (res11 == OdResult.eOk)
            {
                splineTransform = ConvertOdGeMatrix(odGeMatrix);
            }

            var transform = parentTransform * splineTransform;
            for (var i = 0; i < vertices.Count; i++)
                vertices[i] = transform * vertices[i];

            if (mLinesSolid == null)
            {
                mLinesSolid = new FacetedSolid(vertices, null, edgeSections);
            }
            else
            {
                mLinesSolid.Add(vertices, null, edgeSections);
            }
        }

        /// <summary>
        /// Samples a generic curve into one section. The default parameter range is 0 to 2π, while
        /// closed curves and ellipses use their own start and end parameters. Samples are spaced
        /// π/12, the parameter equivalent of 15 degrees.
        /// </summary>
        void ProcessCurve(OdDbCurve curve, Matrix4 parentTransform)
        {
            double minParam = 0.0;
            double maxParam = 2.0 * Math.PI;

            var index = 0;
            var vertices = new List<TALLENEX.Shared.Geometry.Vector3>();
            var edgeSection = new List<int>();

            double param;
            if (curve.getStartParam(out param) == OdResult.eOk)
            {
                // An explicit start point is added only when the start parameter is not 0.
                if (param != 0.0)
                {
                    OdGePoint3d pnt = new OdGePoint3d();
                    curve.getStartPoint(pnt);
                    vertices.Add(new TALLENEX.Shared.Geometry.Vector3(pnt.x, pnt.y, pnt.z));
                    edgeSection.Add(index++);
                }
            }

            if (curve.isClosed() || (curve is OdDbEllipse))
            {
                minParam = param;
                curve.getEndParam(out maxParam);
            }

            int sweep = 15;
            for (double t = minParam; t < maxParam; t += sweep * (Math.PI / 180.0))
            {
                OdGePoint3d point = new OdGePoint3d();
                if (curve.getPointAtParam(t, point) == OdResult.eOk)
                {
                    // Only get points in the valid parameter range
                    if (!curve.isClosed() && (curve is OdDbEllipse))
                    {
                        // Open ellipses keep only the samples that lie strictly between their
                        // start and end parameters.
                        if ((t > minParam) && (t < maxParam))
                        {
                            vertices.Add(new TALLENEX.Shared.Geometry.Vector3(point.x, point.y, point.z));
                            edgeSection.Add(index++);
                        }
                    }
                    else
                    {
                        // Among all other curves, only closed ones and open arcs keep samples, and
                        // any other open curve gets just its explicit start and end points. An
                        // open arc is sampled over 0 to 2π, keeping every point that evaluates
                        // with eOk.
                        if (curve.isClosed() || (!curve.isClosed() && (curve is OdDbArc)))
                        {
                            vertices.Add(new TALLENEX.Shared.Geometry.Vector3(point.x, point.y, point.z));
                            edgeSection.Add(index++);
                        }
                    }
                }
            }

            if (curve.getEndParam(out param) == OdResult.eOk)
            {
                // The end point is added unless the end parameter is exactly 2π. A full circle
                // from 0 to 2π therefore gives 24 samples at 0°, 15° up to 345°, and no separate
                // end point.
                if (param != (2.0 * Math.PI))
                {
                    OdGePoint3d pnt = new OdGePoint3d();
                    curve.getEndPoint(pnt);
                    vertices.Add(new TALLENEX.Shared.Geometry.Vector3(pnt.x, pnt.y, pnt.z));
                    edgeSection.Add(index++);
                }
            }

            var edgeSections = new List<List<int>>();
            edgeSections.Add(edgeSection);

            Matrix4 curveTransform = Matrix4.Identity;
            var odGeMatrix = new OdGeMatrix3d();
            var res11 = curve.getCompoundObjectTransform(odGeMatrix);
            if (res11 == OdResult.eOk)
            {
                curveTransform = ConvertOdGeMatrix(odGeMatrix);
            }

            var transform = parentTransform * curveTransform;
            for (var i = 0; i < vertices.Count; i++)
                vertices[i] = transform * vertices[i];

            if (mLinesSolid == null)
            {
                mLinesSolid = new FacetedSolid(vertices, null, edgeSections);
            }
            else
            {
                mLinesSolid.Add(vertices, null, edgeSections);
            }
        }

        /// <summary>
        /// Reads the mesh's vertices and face records into a faceted solid that becomes its own
        /// entity. Unlike the wire geometry, the vertices stay in mesh coordinates, and the
        /// composed transform goes on the entity instead.
        /// </summary>
        void ProcessPolyFaceMesh(OdDbPolyFaceMesh polyFaceMesh, Matrix4 parentTransform)
        {
            var vertices = new List<TALLENEX.Shared.Geometry.Vector3>();
            var faceSections = new List<List<int>>();

            var iter = polyFaceMesh.vertexIterator();
            iter.start();
            while (!iter.done())
            {
                OdDbEntity entity = iter.entity();

                if (entity is OdDbPolyFaceMeshVertex)
                {
                    OdDbPolyFaceMeshVertex vertex = (OdDbPolyFaceMeshVertex)entity;
                    OdGePoint3d position = vertex.position();
                    TALLENEX.Shared.Geometry.Vector3 pointPostion = new TALLENEX.Shared.Geometry.Vector3(position.x, position.y, position.z);
                    vertices.Add(pointPostion);
                }
                else if (entity is OdDbFaceRecord)
                {
                    var vertexes = new List<int>();

                    var record = (OdDbFaceRecord)entity;
                    for (var vertexIndex = 0; vertexIndex < 4; vertexIndex++)
                    {
                        // Face records hold up to four 1-based vertex indices. Zero entries are
                        // skipped and the sign is dropped, so (1, -2, 3, 0) gives the face {0, 1,
                        // 2}.
                        var index = record.getVertexAt(vertexIndex);

                        //0 index means we hit the end
                        if (index != 0)
                        {
                            //OdDb index starts at 1
                            vertexes.Add(Math.Abs(index) - 1);
                        }
                    }

                    faceSections.Add(vertexes);
                }

                iter.step();
            }

            Matrix4 transform = Matrix4.Identity;
            var odGeMatrix = new OdGeMatrix3d();
            var res11 = polyFaceMesh.getCompoundObjectTransform(odGeMatrix);
            if (res11 == OdResult.eOk)
            {
                transform = ConvertOdGeMatrix(odGeMatrix);
            }

            var body = new Body(mModel, new FacetedSolid(vertices, faceSections, null));
            var entity1 = new Entity(mModel, body, parentTransform * transform);
            mModel.AddEntity(entity1);
        }

        /// <summary>
        /// Represents a proxy entity by a box built from its geometric extents, added as a separate
        /// B-rep entity. A failed extents read adds nothing.
        /// </summary>
        void ProcessProxyObject(OdDbProxyEntity proxyEntity, Matrix4 parentTransform)
        {
            var extents = new OdGeExtents3d();
            var extentsReadResult = proxyEntity.getGeomExtents(extents);
            if (extentsReadResult != OdResult.eOk)
            {
                return;
            }

            var max = extents.maxPoint();
            var min = extents.minPoint();

            // Extents in which any coordinate's magnitude equals OpenDWGInfinity are treated as
            // unbounded, and the proxy is skipped.
            if (Math.Abs(max.x) == OpenDWGInfinity || Math.Abs(max.y) == OpenDWGInfinity || Math.Abs(max.z) == OpenDWGInfinity ||
                Math.Abs(min.x) == OpenDWGInfinity || Math.Abs(min.y) == OpenDWGInfinity || Math.Abs(min.z) == OpenDWGInfinity)
            { return; }

            var maxPoint = new Vector3(max.x, max.y, max.z);
            var minPoint = new Vector3(min.x, min.y, min.z);

            var bbox = new TALLENEX.Shared.Geometry.Box(minPoint,maxPoint);

            var solid = new BrepSolid(Lump.CreateFromBox(bbox));

            Matrix4 proxyEntityTransform = Matrix4.Identity;
            var odGeMatrix = new OdGeMatrix3d();
            var res11 = proxyEntity.getCompoundObjectTransform(odGeMatrix);
            if (res11 == OdResult.eOk)
            {
                proxyEntityTransform = ConvertOdGeMatrix(odGeMatrix);
            }

            // The box keeps the coordinates of the extents, and the entity carries the parent
            // transform times the proxy's compound transform.
            var body = new Body(mModel, solid, false, 0);
            var entity1 = new Entity(mModel, body, parentTransform * proxyEntityTransform);
            mModel.AddEntity(entity1);
        }
    }
}
