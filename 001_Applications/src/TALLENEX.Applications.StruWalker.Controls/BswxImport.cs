/*
 * Opens a serialized StruWalker document from a file and, if options were chosen before the
 * import, trims and restyles its contents to match them. AsynchronousReadBswxFile stores the path
 * in mFileName and starts mBackgroundWorker, and LoadDocument reads that path when it
 * deserializes, so the path must be set first. When mSelectionResult holds a value, UpdateDocument
 * goes through every model. It drops entities whose body type was not selected, recolours the
 * rest, and strips EUA attributes, clashes, grids and annotations as requested. It may then
 * overwrite the document's display settings. RemoveEntity and EntityColour map a body type to the
 * matching import flag and colour in the selection.
 */
using TALLENEX.Applications.StruWalker.Controls;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Graphics3D;
using TALLENEX.Shared.ModelObjects;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace TALLENEX.Applications.StruWalker.Controls
{
    /// <summary>
    /// Adds no members of its own; each constructor passes its message and inner exception straight
    /// to Exception.
    /// </summary>
    public class BswImportException : Exception
    {
        public BswImportException() { }

        public BswImportException(string message) : base(message) { }

        public BswImportException(string message, Exception inner) : base(message, inner) { }
    }

    class BswxImport : BaseImport
    {
        #region Private Member Variables
        /// <summary>
        /// LoadDocument reads this path on the worker, so AsynchronousReadBswxFile must assign it
        /// before the worker is started.
        /// </summary>
        private string mFileName;
        #endregion

        #region Constructors
        public BswxImport(bool importToExistingDocument) : base(importToExistingDocument)
        { }

        public BswxImport(bool importToExistingDocument, bool useAlternateImportHandling) : base(importToExistingDocument, useAlternateImportHandling)
        { }
        #endregion

        #region Private Member Variable Methods
        protected override StruWalkerModel LoadModel()
        {
            // This importer only builds whole documents, so asking it for a single model throws
            // NotSupportedException.
            throw new NotSupportedException();
        }

        protected override StruWalkerDocument LoadDocument()
        {
            try
            {
                StruWalkerDocument document = StruWalkerDocument.DeserializeFromFile(mFileName, mBackgroundWorker);
                // mSelectionResult is nullable. When it is null, the document is returned exactly
                // as deserialized, with no filtering or recolouring.
                if (mSelectionResult != null)
                {
                    UpdateDocument(ref document);
                }

                return document;
            }
            catch (System.Threading.ThreadAbortException)
            {
                // ResetAbort cancels the pending abort so it is not rethrown at the end of the
                // catch block. The null return then means no document was produced.
                System.Threading.Thread.ResetAbort();
                return null;
            }
        }
        #endregion

        #region Public Method
        /// <summary>
        /// Performs the actual reading of the specified *.BSWX file on a background thread.
        /// </summary>
        /// <param name="filename">The path of the file to read.</param>
        public void AsynchronousReadBswxFile(string filename)
        {
            // The path is stored before RunWorkerAsync so the background work never sees the
            // previous file name.
            mFileName = filename;
            mBackgroundWorker.RunWorkerAsync();
        }
        #endregion
        #region Helper Methods
        /// <summary>
        /// Updates the document depending on the user options selected before the import process started.
        /// </summary>
        /// <param name="document">The document that is to be updated.</param>
        private void UpdateDocument(ref StruWalkerDocument document)
        {
            // Update models
            foreach (StruWalkerModel model in document.Models)
            {
                // Entities are only collected here and removed after the loop, because removing
                // them from model.Entities during the foreach would break the enumeration.
                List<Entity> entitiesToRemove = new List<Entity>();
                // update entities (remove and change color) in the model items
                foreach (Entity entity in model.Entities)
                {
                    Body.BodyType bodyType = Body.BodyType.Unknown;
                    // Entities with no BodyType attribute, or with Invalid or Unknown, are never
                    // removed or recoloured, but they still go through the attribute stripping
                    // below.
                    if (entity.Body.GetAttribute("BodyType", out bodyType))
                    {
                        if (bodyType != Body.BodyType.Invalid && bodyType != Body.BodyType.Unknown)
                        {
                            if (RemoveEntity(bodyType))
                            {
                                entitiesToRemove.Add(entity);
                                continue;
                            }
                            else
                            {
                                // When UseLayerColor is set, the entity keeps the colour it was
                                // saved with. Otherwise the selection's colour for its body type
                                // replaces it.
                                if (!mSelectionResult.Value.UseLayerColor)
                                {
                                    entity.DisplayColor = EntityColour(bodyType);
                                }
                            }
                        }
                    }

                    if (!mSelectionResult.Value.ImportFileAttachments)
                    {
                        entity.RemoveAttribute("FileAttachments");
                    }

                    if (!mSelectionResult.Value.ImportEUAs)
                    {
                        // After a removal, i-- makes the loop look at the same index again, which
                        // then holds the next key if the remaining keys keep their order. For keys
                        // EUAa, EUAb and Size, index 0 is checked three times, and only Size
                        // survives.
                        for (int i = 0; i < entity.Attributes.Count; i++)
                        {
                            AttributeDefinition key = entity.Attributes.Keys.ElementAt(i);
                            string prefix = string.Empty;
                            // Keys shorter than three characters keep the empty prefix, so
                            // Substring is never called past the end of the string and such keys
                            // are never removed.
                            if (!string.IsNullOrEmpty(key.Key) && key.Key.Length >= 3)
                            {
                                prefix = key.Key.Substring(0, 3);
                            }

                            if (prefix == "EUA" && key.Key != "FileAttachments")
                            {
                                entity.RemoveAttribute(key.Key);
                                i--;
                            }
                        }
                    }
                }

                if (!mSelectionResult.Value.ImportClashes)
                {
                    model.Clashes.Clear();
                }

                if (!mSelectionResult.Value.ImportGrids)
                {
                    // CurrentLevel is reset to 0.0 so it no longer points to one of the grid
                    // levels just cleared.
                    model.Grid.GridLevels.Clear();
                    model.Grid.Lines.Clear();
                    model.Grid.CurrentLevel = 0.0;
                }

                if (!mSelectionResult.Value.ImportAnnotations)
                {
                    model.Annotations.Clear();
                }

                if (!mSelectionResult.Value.ImportEUAs)
                {
                    // This applies the same EUA prefix rule to the model's attribute definitions,
                    // with the same decrement so that neighbouring definitions are not skipped.
                    for (int i = 0; i < model.AttributeDefinitions.Count; i++)
                    {
                        AttributeDefinition key = model.AttributeDefinitions.ElementAt(i);
                        string prefix = string.Empty;
                        if (!string.IsNullOrEmpty(key.Key) && key.Key.Length >= 3)
                        {
                            prefix = key.Key.Substring(0, 3);
                        }

                        if (prefix == "EUA" && key.Key != "FileAttachments")
                        {
                            model.DeleteAttributeDefinition(key);
                            i--;
                        }
                    }
                }

                // Deselected entities are removed here in one call per model, after every entity
                // has been visited.
                model.RemoveEntities(entitiesToRemove.AsEnumerable());
            }

            // When UseOptions is false, the display settings from the selection replace the ones
            // stored in the file.
            if (!mSelectionResult.Value.UseOptions)
            {
                document.AxesColor = mSelectionResult.Value.AxesColor;
                document.GridColor = mSelectionResult.Value.GridColor;
                document.EdgeColor = mSelectionResult.Value.EdgeColor;
                document.DisplayAxes = mSelectionResult.Value.DisplayAxes;
                document.DisplayGrid = mSelectionResult.Value.DisplayModelGrid;
                document.DisplayClashes = mSelectionResult.Value.DisplayClashes;
                document.DisplayPlanes = mSelectionResult.Value.DisplayClipPlanes;
                document.GroundPlaneEnabled = mSelectionResult.Value.DisplayGroundPlane;
                document.DisplayShadows = mSelectionResult.Value.DisplayShadows;
                document.DisplayReflections = mSelectionResult.Value.DisplayReflections;
                document.DisplayTerrain = mSelectionResult.Value.DisplayTerrain;

                // Only lights that currently have lens flare on are changed. This step can switch
                // flare off but never turns it on for a light saved without it.
                foreach(DirectionalLight light in document.Lights.OfType<DirectionalLight>().Where(x => x.LensFlare == true))
                {
                    light.LensFlare = mSelectionResult.Value.DisplayLensFlare;
                }
            }
        }

        /// <summary>
        /// Returns true when the entity should be dropped, which is the inverse of the matching
        /// import flag. For example, a Bolt with ImportBolts false gives entityToBeAdded false, so
        /// the method returns true. Any other valid body type falls to the default and is always
        /// removed.
        /// </summary>
        private bool RemoveEntity(Body.BodyType bodyType)
        {
            bool entityToBeAdded = false;

            switch (bodyType)
            {
                case Body.BodyType.Bolt:
                    entityToBeAdded = mSelectionResult.Value.ImportBolts;
                    break;
                case Body.BodyType.Cleat:
                    entityToBeAdded = mSelectionResult.Value.ImportCleats;
                    break;
                case Body.BodyType.Member:
                    entityToBeAdded = mSelectionResult.Value.ImportMembers;
                    break;
                case Body.BodyType.Plate:
                    entityToBeAdded = mSelectionResult.Value.ImportPlates;
                    break;
                case Body.BodyType.Weld:
                    entityToBeAdded = mSelectionResult.Value.ImportWelds;
                    break;
                default:
                    break;
            }

            return !entityToBeAdded;
        }

        /// <summary>
        /// Body types outside the five listed get Color.White.
        /// </summary>
        private Color EntityColour(Body.BodyType bodyType)
        {
            switch (bodyType)
            {
                case Body.BodyType.Bolt:
                    return mSelectionResult.Value.BoltColor;
                case Body.BodyType.Cleat:
                    return mSelectionResult.Value.CleatColor;
                case Body.BodyType.Member:
                    return mSelectionResult.Value.MemberColor;
                case Body.BodyType.Plate:
                    return mSelectionResult.Value.PlateColor;
                case Body.BodyType.Weld:
                    return mSelectionResult.Value.WeldColor;
                default:
                    return Color.White;
            }
        }
        #endregion
    }
}
