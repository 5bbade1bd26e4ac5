using System;
using System.ComponentModel;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using TALLENEX.Shared.StruCad;

namespace TALLENEX.Applications.StruWalker.Controls
{
    /// <summary>
    /// The base of every importer: reads one file into a <see cref="StruWalkerDocument"/> on a background worker.
    /// The caller hooks <see cref="BackgroundWorker"/>'s ProgressChanged and RunWorkerCompleted events and starts the
    /// importer's AsynchronousRead… method; RunWorkerCompleted then carries an <see cref="ImportResult"/> in e.Result.
    /// </summary>
    public abstract class BaseImport
    {
        #region Member fields

        /// <summary>The worker the import runs on; it reports progress.</summary>
        protected BackgroundWorker mBackgroundWorker;

        /// <summary>Whether the caller merges the imported models into the document it has open.</summary>
        protected bool mImportToExistingDocument;

        /// <summary>Whether the caller asked for the alternate (multi-threaded) import handling.</summary>
        protected bool mUseAlternateImportHandling;

        /// <summary>Whether bolts are left out of the imported model.</summary>
        protected bool mExcludeBolts;

        /// <summary>Whether welds are left out of the imported model.</summary>
        protected bool mExcludeWelds;

        /// <summary>The import options the user chose, if any.</summary>
        protected ImportSelectionResult? mSelectionResult;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the importer and its background worker.
        /// </summary>
        /// <param name="importToExistingDocument">whether the models go into the document that is open</param>
        protected BaseImport(bool importToExistingDocument) : this(importToExistingDocument, false)
        {
        }

        /// <summary>
        /// Creates the importer and its background worker.
        /// </summary>
        /// <param name="importToExistingDocument">whether the models go into the document that is open</param>
        /// <param name="useAlternateImportHandling">whether to use the alternate import handling (multi-threading)</param>
        protected BaseImport(bool importToExistingDocument, bool useAlternateImportHandling)
        {
            mImportToExistingDocument = importToExistingDocument;
            mUseAlternateImportHandling = useAlternateImportHandling;
            mBackgroundWorker = new BackgroundWorker();
            mBackgroundWorker.WorkerReportsProgress = true;
            mBackgroundWorker.DoWork += BackgroundWorker_DoWork;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// The worker the import runs on.
        /// </summary>
        public BackgroundWorker BackgroundWorker
        {
            get { return mBackgroundWorker; }
        }

        /// <summary>
        /// Whether bolts are left out of the imported model.
        /// </summary>
        public bool ExcludeBolts
        {
            get { return mExcludeBolts; }
            set { mExcludeBolts = value; }
        }

        /// <summary>
        /// Whether welds are left out of the imported model.
        /// </summary>
        public bool ExcludeWelds
        {
            get { return mExcludeWelds; }
            set { mExcludeWelds = value; }
        }

        /// <summary>
        /// The import options the user chose; null imports everything with the file's own colours and settings.
        /// </summary>
        public ImportSelectionResult? SelectionResult
        {
            get { return mSelectionResult; }
            set { mSelectionResult = value; }
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Reads the file into one model.
        /// </summary>
        /// <returns>the model, or null when nothing could be read</returns>
        protected virtual StruWalkerModel LoadModel()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Reads the file into a new document; by default a document holding the model of <see cref="LoadModel"/>.
        /// </summary>
        /// <returns>the document, or null when nothing could be read</returns>
        protected virtual StruWalkerDocument LoadDocument()
        {
            StruWalkerModel model = LoadModel();
            if (model == null)
            {
                return null;
            }

            StruWalkerDocument document = new StruWalkerDocument();
            document.AddModel(model);
            return document;
        }

        /// <summary>
        /// Gives every attribute definition of the model that has a localised caption ("&lt;Key&gt;Caption") that caption as its name.
        /// </summary>
        /// <param name="model">the model whose definitions are renamed</param>
        protected void LocaliseAttributeStrings(StruWalkerModel model)
        {
            foreach (AttributeDefinition definition in model.AttributeDefinitions)
            {
                if (string.IsNullOrEmpty(definition.Key))
                {
                    continue;
                }

                System.Reflection.PropertyInfo caption = typeof(StruCadSystemStrings).GetProperty(definition.Key + "Caption");
                string name = caption == null ? null : caption.GetValue(null, null) as string;
                if (!string.IsNullOrEmpty(name))
                {
                    definition.Name = name;
                }
            }
        }

        /// <summary>
        /// Builds a grid of copies of a solid: numberInX by numberInY copies, spaced pitchInX along X and pitchInY along Y.
        /// </summary>
        /// <param name="solid">the solid copied</param>
        /// <param name="numberInX">the number of copies along X</param>
        /// <param name="numberInY">the number of copies along Y</param>
        /// <param name="pitchInX">the spacing along X</param>
        /// <param name="pitchInY">the spacing along Y</param>
        /// <param name="result">receives the copies; a new solid when null</param>
        protected void ReplicateSolid(BrepSolid solid, int numberInX, int numberInY, double pitchInX, double pitchInY, ref BrepSolid result)
        {
            if (result == null)
            {
                result = new BrepSolid();
            }

            for (int x = 0; x < numberInX; x++)
            {
                for (int y = 0; y < numberInY; y++)
                {
                    BrepSolid copy = solid.Clone();
                    copy.Transform(Matrix4.TranslationMatrix(new Vector3(x * pitchInX, y * pitchInY, 0.0)));
                    result.MoveLumps(copy);
                }
            }
        }

        #endregion

        #region Private methods

        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                e.Result = new ImportResult { Document = LoadDocument() };
            }
            catch (Exception ex)
            {
                e.Result = new ImportResult { ErrorMessage = ex.Message };
            }
        }

        #endregion
    }
}
