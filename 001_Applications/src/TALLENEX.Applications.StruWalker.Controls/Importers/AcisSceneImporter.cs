/*
 * Loads an ACIS file into a new single-model document on a background worker.
 * AsynchronousReadGtcFile records the file name and then starts the worker. LoadDocument reads
 * that name, parses the file and builds a model with an identifier, a scaled transform and two
 * string attribute definitions. It adds one named entity, and only when the parse produced a valid
 * solid.
 */
#region namespaces

using System;
using System.Linq;
using System.ComponentModel;

using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using TALLENEX.Applications.StruWalker.Controls.Importers.ACIS;

#endregion namespaces

namespace TALLENEX.Applications.StruWalker.Controls.Importers
{
    /// <summary>
    /// Summary description for AcisSceneImporter
    /// </summary>
    internal class AcisSceneImporter : BaseImport
    {
        private StruWalkerDocument mDocument;
        private int mFileVersion = 1;
        private static readonly string NameAttributeKey = "Name";
        private static readonly string RoleAttributeKey = "Role";
        private string mFileName = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        public AcisSceneImporter(bool importToExistingDocument) : base(importToExistingDocument)
        {
        }

        /// <summary>
        /// Create a new document from the file
        /// </summary>
        /// <returns>the new Walker document</returns>
        protected override StruWalkerDocument LoadDocument()
        {
            // start loding the model.
            ACISModelImporter importer = new ACISModelImporter();

            base.BackgroundWorker.ReportProgress(0);

            // mFileName is set by AsynchronousReadGtcFile before the worker starts; until then it
            // holds an empty string.
            importer.LoadFile(mFileName);

            StruWalkerModel loadModel = new StruWalkerModel(StruWalkerModel.ModelSource.ACIS);

            // A null or empty identifier is replaced with a fresh GUID, so every loaded model ends
            // up with one.
            if (String.IsNullOrEmpty(loadModel.Identifier))
            {
               loadModel.Identifier = Guid.NewGuid().ToString();
            }

            // The existing transform is multiplied by a scale matrix with factor 1000.0 rather
            // than being replaced.
            loadModel.ModelTransform *= Matrix4.ScaleMatrix(1000.0);

            // The definitions are added before any entity is created, so the Name and Role values
            // set below have matching keys on the model.
            CreateAttributeDefinitions(loadModel);

            // For an invalid parse no entity is added, but progress still reaches 100 and a
            // document holding the empty model is still returned.
            if (importer.IsValidModel)
            {
                Body body = new Body(loadModel, importer.SolidModel, true, 0);
                Entity entity = new Entity(loadModel, body, Matrix4.Identity, importer.ModelColour);
                entity.SetAttribute(NameAttributeKey, "ACIS Model");
                entity.SetAttribute(RoleAttributeKey, "Example Only");
                loadModel.AddEntity(entity);
            }

            base.BackgroundWorker.ReportProgress(100);
            mDocument = new StruWalkerDocument();
            mDocument.AddModel(loadModel);

            return mDocument;
        }

        private void CreateAttributeDefinitions(StruWalkerModel model)
        {
            model.AddAttributeDefinition(NameAttributeKey, typeof(string));
            model.AddAttributeDefinition(RoleAttributeKey, typeof(string));
        }


        protected override StruWalkerModel LoadModel()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Asynchronously reads the file.
        /// </summary>
        /// <param name="filename">filename to be read.</param>
        public void AsynchronousReadGtcFile(string filename)
        {
            // The name is stored before RunWorkerAsync because LoadDocument reads it on the
            // worker.
            mFileName = filename;
            mBackgroundWorker.RunWorkerAsync();
        }
    }
}
