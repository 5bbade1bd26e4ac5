/*
 * Reads an IFC file in STEP format into a flat entity list, picks a schema-specific converter from
 * the schema name the reader reports, and fills a new StruWalkerModel with the converted elements.
 * LoadModel drives the whole import. Progress from both the STEP reader and the converter is
 * passed on to the base class's background worker, and each non-null progress message is also kept
 * in a list. ShowMessages writes that list to a log named after the model, so LoadModel must have
 * created the model first.
 */
namespace TALLENEX.Applications.StruWalker.Controls
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.IO;
  using System.Linq;

  using StruMIS.BIMReview.Interop.IFC;

  using TALLENEX.Applications.StruWalker.Controls.IFC;
  using TALLENEX.Shared.StruCad;

  /// <summary>
  /// Class to convert an Ifc model into an LorviVia.Merge StruWalkerModel
  /// </summary>
  public class IfcImport : BaseImport
  {
    #region Private Members

    private StruWalkerModel mModel;

    private string mIFCFileName = string.Empty;
    /// <summary>
    /// Filled by both progress handlers with each non-null UserState text. It is never cleared, so
    /// a second load appends to the first load's messages.
    /// </summary>
    private List<string> mMessageList = new List<string>();

    #endregion // Private Members

    #region Constructors

    /// <summary>
    /// Construct the class given a file name.
    /// </summary>
    /// <param name="fileName">The pathname of the file.</param>
    public IfcImport(string fileName, bool importToExistingDocument)
      : base(importToExistingDocument)
    {
      this.mIFCFileName = fileName;
    }

    /// <summary>
    /// Construct the class given a file name.
    /// </summary>
    /// <param name="fileName">The pathname of the file.</param>
    public IfcImport(string fileName, bool importToExistingDocument, bool useAlternateImportHandling)
      : base(importToExistingDocument, useAlternateImportHandling)
    {
      this.mIFCFileName = fileName;
    }
    #endregion // Constructors

    #region Public Methods

    protected override StruWalkerModel LoadModel()
    {
      // creat the new model
      this.mModel = new StruWalkerModel(StruWalkerModel.ModelSource.IFC);
      // For example "Hall.ifc" becomes "Hall", which also names the log file written by
      // ShowMessages.
      this.mModel.Name = Path.GetFileNameWithoutExtension(this.mIFCFileName);
      if (string.IsNullOrEmpty(this.mModel.Identifier))
      {
        this.mModel.Identifier = Guid.NewGuid().ToString();
      }

      List<StepEntity> entities = new List<StepEntity>();
      IfcConverter ifcConverter = null;
      string sXsdFileName = string.Empty;

      // The event is static, so every read by any caller raises it. The handler is removed in the
      // finally block even if reading throws, so this instance does not go on receiving later
      // reads' progress. Removing it with a new delegate works because delegates compare equal by
      // target and method.
      StepFormatDocument.ProgressEvent += new ProgressChangedEventHandler(this.OnStepDocumentProgressChanged);

      bool read;
      try
      {
        read = StepImport.ReadStepFile(this.mIFCFileName, entities, StepImport.StepFileType.DOCUMENT, ref sXsdFileName);
      }
      finally
      {
        StepFormatDocument.ProgressEvent -= new ProgressChangedEventHandler(this.OnStepDocumentProgressChanged);
      }

      // When the read fails, the model is returned holding only its name and identifier.
      if (read)
      {
        // check the schema used for the file
        if (sXsdFileName.Contains("IFC2X3"))
        {
          ifcConverter = new Ifc2X3Converter(this.mModel, this.mExcludeBolts, this.mExcludeWelds);
        }
        else if (sXsdFileName.Contains("IFC2X4") || sXsdFileName.Contains("IFC4"))
        {
          ifcConverter = new Ifc2X4Converter(this.mModel, this.mExcludeBolts, this.mExcludeWelds);
        }
        else if (sXsdFileName.Contains("IFC2X2"))
        {
          ifcConverter = new Ifc2X2Converter(this.mModel, this.mExcludeBolts, this.mExcludeWelds);
        }
        else if (sXsdFileName.Contains("IFC2X"))
        {
          // This test must stay after the more specific ones, because "IFC2X" is also a substring
          // of IFC2X2, IFC2X3 and IFC2X4.
          ifcConverter = new Ifc2XConverter(this.mModel, this.mExcludeBolts, this.mExcludeWelds);
        }
        else // Not recognised
        {
          // The converter stays null here, so no elements are converted and the model is returned
          // without them.
          System.Windows.Forms.MessageBox.Show("Unsupported schema: " + sXsdFileName);
        }

        // we have handled this schema
        if (ifcConverter != null)
        {
          int numConverted = 0;
          this.mBackgroundWorker.ReportProgress(0, "Converting Elements...");
          ifcConverter.ProgressEvent += new ProgressChangedEventHandler(this.OnIFCProgressChanges);
          // The converter sets numConverted through the ref argument. That count is reported
          // beside the model's entity count in the completion message.
          ifcConverter.ConvertIfcList(entities, ref numConverted);
          ifcConverter.ProgressEvent -= new ProgressChangedEventHandler(this.OnIFCProgressChanges);

          // send a completion message with number of elements in model explicity set to 100% so the progress bar is completed.
          string sMessage = string.Format("Converted {0} of {1} elements", this.mModel.Entities.Count, numConverted);
          this.mBackgroundWorker.ReportProgress(100, sMessage);
          // The importer's log is written before the converter shows its own messages.
          this.ShowMessages();
          ifcConverter.ShowMessages();
        }
      }

      return this.mModel;
    }

    public void ShowMessages()
    {
      // This needs mModel from LoadModel, or it throws on the null model. An existing log with the
      // same model name is overwritten.
      string sLogName = Path.Combine(ApplicationFolders.GetTemporaryFolder(), this.mModel.Name + ".log");

      using (StreamWriter writer = new StreamWriter(sLogName))
      {
        for (int i = 0; i < this.mMessageList.Count; i++)
        {
          writer.WriteLine(this.mMessageList[i]);
        }

        writer.Close();
      }
    }

    private void OnStepDocumentProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      this.mBackgroundWorker.ReportProgress(e.ProgressPercentage, e.UserState);

      if (e.UserState != null)
      {
        this.mMessageList.Add(e.UserState.ToString());
      }
    }

    public void OnIFCProgressChanges(object sender, ProgressChangedEventArgs e)
    {
      this.mBackgroundWorker.ReportProgress(e.ProgressPercentage, e.UserState);

      if (e.UserState != null)
      {
        this.mMessageList.Add(e.UserState.ToString());
      }
    }

    public void AsynchronousRead()
    {
      this.mBackgroundWorker.RunWorkerAsync();
    }

    #endregion // Public Methods
  }
}
