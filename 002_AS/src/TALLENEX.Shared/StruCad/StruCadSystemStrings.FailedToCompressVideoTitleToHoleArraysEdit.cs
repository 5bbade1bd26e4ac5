namespace TALLENEX.Shared.StruCad {
    using System;
    
    
    /// <summary>
    ///  Strongly typed resource class for localized strings in the StruCADStrings resource file.
    /// </summary>
    public partial class StruCadSystemStrings {

        /// <summary>
        ///   Looks up a localized string similar to Failed to compress video.
        /// </summary>
        public static string FailedToCompressVideoTitle {
            // Only a getter is exposed, so callers cannot replace a caption. Changing the text
            // means editing the resource entry for each culture.
            get {
                // GetString looks the value up by the key literal, not by the property name, so
                // this literal must stay identical to the entry name in the resource file. A key
                // with no matching entry comes back as null, not as a build error or an exception.
                // If no resources at all can be found for the neutral culture, GetString throws
                // MissingManifestResourceException instead. When resourceCulture is null, the
                // thread's current UI culture is used. A lookup that misses in a specific culture
                // falls back through its parent cultures to the neutral resources. The property
                // caches nothing, so a culture change between two reads shows up on the next read.
                return ResourceManager.GetString("FailedToCompressVideoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to Configure FileStream.
        /// </summary>
        public static string FailedToConfigureFileStreamCaption {
            get {
                return ResourceManager.GetString("FailedToConfigureFileStreamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to Configure FileStream - How To.
        /// </summary>
        public static string FailedToConfigureFileStreamHowToCaption {
            get {
                return ResourceManager.GetString("FailedToConfigureFileStreamHowToCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to Send.
        /// </summary>
        public static string FailedToSendCaption {
            get {
                return ResourceManager.GetString("FailedToSendCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to Verify Collation - How To.
        /// </summary>
        public static string FailedToVerifyCollationHowToCaption {
            get {
                return ResourceManager.GetString("FailedToVerifyCollationHowToCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to Verify Product Version - How To.
        /// </summary>
        public static string FailedToVerifyProductVersionHowToCaption {
            get {
                return ResourceManager.GetString("FailedToVerifyProductVersionHowToCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to Verify SQL Collation.
        /// </summary>
        public static string FailedToVerifySQLCollationCaption {
            get {
                return ResourceManager.GetString("FailedToVerifySQLCollationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to Verify SQL Collation.
        /// </summary>
        public static string FailedToVerifySQLProductVersionCaption {
            get {
                return ResourceManager.GetString("FailedToVerifySQLProductVersionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to Verify System Administrator.
        /// </summary>
        public static string FailedToVerifySystemAdministratorCaption {
            get {
                return ResourceManager.GetString("FailedToVerifySystemAdministratorCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to Verify System Administrator - How To.
        /// </summary>
        public static string FailedToVerifySystemAdministratorHowToCaption {
            get {
                return ResourceManager.GetString("FailedToVerifySystemAdministratorHowToCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to False.
        /// </summary>
        public static string FalseCaption {
            // The returned text is localized, so a translated culture may not return "False". Do
            // not parse it as a boolean.
            get {
                return ResourceManager.GetString("FalseCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Family.
        /// </summary>
        public static string FamilyCaption {
            get {
                return ResourceManager.GetString("FamilyCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Family Group.
        /// </summary>
        public static string FamilyGroupCaption {
            get {
                return ResourceManager.GetString("FamilyGroupCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fax.
        /// </summary>
        public static string FaxCaption {
            get {
                return ResourceManager.GetString("FaxCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FCAW.
        /// </summary>
        public static string FCAWCaption {
            get {
                return ResourceManager.GetString("FCAWCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel Feedback Form.
        /// </summary>
        public static string FeedbackFormCancelWarningCaption {
            get {
                return ResourceManager.GetString("FeedbackFormCancelWarningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FEED  - Displays a report of material properties, lengths, threads and quantities of each member..
        /// </summary>
        public static string FEEDHelpCaption {
            // The text opens with the same word that FEEDParamCaption returns, followed by two
            // spaces and a dash. The two are separate entries, so renaming one in a resource file
            // leaves the other as it was.
            get {
                return ResourceManager.GetString("FEEDHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FEED.
        /// </summary>
        public static string FEEDParamCaption {
            // The value passes through the culture lookup like any other caption. Code that
            // compares it with fixed text therefore gets a result that depends on the active
            // culture.
            get {
                return ResourceManager.GetString("FEEDParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filletweld and Edge Weld Throat Thickness Definition.
        /// </summary>
        public static string FEETParamValueCaption {
            get {
                return ResourceManager.GetString("FEETParamValueCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fetching Entity Material Data.
        /// </summary>
        public static string FetchingEntityMaterialDataCaption {
            get {
                return ResourceManager.GetString("FetchingEntityMaterialDataCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FFmpeg Convert.
        /// </summary>
        public static string FFMpegConvertCaption {
            get {
                return ResourceManager.GetString("FFMpegConvertCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Field.
        /// </summary>
        public static string FieldCaption {
            get {
                return ResourceManager.GetString("FieldCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Field Free - Not part of this contract.
        /// </summary>
        public static string FieldFreeCaption {
            get {
                return ResourceManager.GetString("FieldFreeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to *  Fields Required.
        /// </summary>
        public static string FieldsReqCaption {
            // The value starts with an asterisk followed by two spaces. Whitespace inside a
            // resource value is returned unchanged, so any alignment built on this text depends on
            // those spaces.
            get {
                return ResourceManager.GetString("FieldsReqCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Attachments.
        /// </summary>
        public static string FileAttachmentsCaption {
            get {
                return ResourceManager.GetString("FileAttachmentsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File.
        /// </summary>
        public static string FileCaption {
            // Both FileCaption and FileFileCaption read "File" in the neutral text. They are
            // separate entries and can diverge per culture.
            get {
                return ResourceManager.GetString("FileCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Components.
        /// </summary>
        public static string FileComponentsCaption {
            get {
                return ResourceManager.GetString("FileComponentsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Configuration Description Text.
        /// </summary>
        public static string FileConfigDescriptionTextCaption {
            get {
                return ResourceManager.GetString("FileConfigDescriptionTextCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Configuration.
        /// </summary>
        public static string FileConfigurationCaption {
            get {
                return ResourceManager.GetString("FileConfigurationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Created Date.
        /// </summary>
        public static string FileCreatedDateCaption {
            get {
                return ResourceManager.GetString("FileCreatedDateCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Description.
        /// </summary>
        public static string FileDescriptionCaption {
            get {
                return ResourceManager.GetString("FileDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Editable.
        /// </summary>
        public static string FileEditableCaption {
            get {
                return ResourceManager.GetString("FileEditableCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File.
        /// </summary>
        public static string FileFileCaption {
            // Same English text as FileCaption under its own key.
            get {
                return ResourceManager.GetString("FileFileCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Folder Description.
        /// </summary>
        public static string FileFolderDescriptionCaption {
            get {
                return ResourceManager.GetString("FileFolderDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Modified Date.
        /// </summary>
        public static string FileModifiedDateCaption {
            get {
                return ResourceManager.GetString("FileModifiedDateCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Name.
        /// </summary>
        public static string FileNameCaption {
            get {
                return ResourceManager.GetString("FileNameCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File not found.
        /// </summary>
        public static string FileNotFoundCaption {
            get {
                return ResourceManager.GetString("FileNotFoundCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File(s) already exist. Do you wish to overwrite the existing file(s)?.
        /// </summary>
        public static string FileOverwriteQuestionCaption {
            get {
                return ResourceManager.GetString("FileOverwriteQuestionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File(s).
        /// </summary>
        public static string FilesCaption {
            get {
                return ResourceManager.GetString("FilesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Size.
        /// </summary>
        public static string FileSizeCaption {
            get {
                return ResourceManager.GetString("FileSizeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Type.
        /// </summary>
        public static string FileTypeCaption {
            get {
                return ResourceManager.GetString("FileTypeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filipino.
        /// </summary>
        public static string FilipinoCaption {
            get {
                return ResourceManager.GetString("FilipinoCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fill.
        /// </summary>
        public static string FillCaption {
            get {
                return ResourceManager.GetString("FillCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fillet Weld.
        /// </summary>
        public static string FilletCaption {
            get {
                return ResourceManager.GetString("FilletCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fillet weld path contains edge welds.
        /// </summary>
        public static string FilletWeldPathContainsEdgeWeldsCaption {
            get {
                return ResourceManager.GetString("FilletWeldPathContainsEdgeWeldsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fills.
        /// </summary>
        public static string FillsCaption {
            get {
                return ResourceManager.GetString("FillsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter Model on load.
        /// </summary>
        public static string FilterModelOnLoadCaption {
            get {
                return ResourceManager.GetString("FilterModelOnLoadCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filters overwritten!.
        /// </summary>
        public static string FiltersOverwrittenWarningCaption {
            // The final full stop in the summary is the summary's sentence end. The value itself
            // ends at the exclamation mark.
            get {
                return ResourceManager.GetString("FiltersOverwrittenWarningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finish.
        /// </summary>
        public static string FinishCaption {
            get {
                return ResourceManager.GetString("FinishCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finished converting your select profile libraries..
        /// </summary>
        public static string FinishConvertWizardCaption {
            // The summary ends in two full stops. The summary adds one after the looked-up text,
            // so the value itself ends with a full stop of its own.
            get {
                return ResourceManager.GetString("FinishConvertWizardCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finished Weld.
        /// </summary>
        public static string FinishedWeldCaption {
            get {
                return ResourceManager.GetString("FinishedWeldCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finished Import. StruCAD&apos;s Profile Library plugin will now be initialised unless another import process is running..
        /// </summary>
        public static string FinishImportWizard {
            // Not every key in this class ends in "Caption". The literal must match the resource
            // entry exactly as named, suffix or not.
            get {
                return ResourceManager.GetString("FinishImportWizard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finished packaging &apos;{0}&apos; and emailing to you.
        /// </summary>
        public static string FinishPackageMailWizardCaption {
            // One placeholder, {0}, which appears between quotes in the text. The &apos; in the
            // summary is the XML form of an apostrophe, so the returned string holds a plain '
            // character. Formatting with "Job1" gives "Finished packaging 'Job1' and emailing to
            // you".
            get {
                return ResourceManager.GetString("FinishPackageMailWizardCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finished packaging &apos;{0}&apos; This can be found in &apos;{1}&apos;.
        /// </summary>
        public static string FinishPackageWizardCaption {
            // Two placeholders, {0} and {1}, are filled in by the caller. For example,
            // string.Format(FinishPackageWizardCaption, "Job1", "Out") gives "Finished packaging
            // 'Job1' This can be found in 'Out'". Every culture's text must keep both indices. An
            // index past the supplied arguments makes string.Format throw a FormatException, and a
            // dropped index silently loses that argument.
            get {
                return ResourceManager.GetString("FinishPackageWizardCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finish.
        /// </summary>
        public static string FinnishCaption {
            get {
                return ResourceManager.GetString("FinnishCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First Name.
        /// </summary>
        public static string FirstNameCaption {
            get {
                return ResourceManager.GetString("FirstNameCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parameter does not exist.
        /// </summary>
        public static string FitParNotExistCaption {
            get {
                return ResourceManager.GetString("FitParNotExistCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fitting Data.
        /// </summary>
        public static string FittingDataProgress {
            // The key ends in "Progress" rather than "Caption". Lookup is by this exact literal,
            // so the suffix cannot be normalised on one side only.
            get {
                return ResourceManager.GetString("FittingDataProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fitting Details.
        /// </summary>
        public static string FittingDetailsCaption {
            get {
                return ResourceManager.GetString("FittingDetailsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fitting Drawing Generation.
        /// </summary>
        public static string FittingDrawingCaption {
            get {
                return ResourceManager.GetString("FittingDrawingCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fittings.
        /// </summary>
        public static string FittingsCaption {
            get {
                return ResourceManager.GetString("FittingsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fix.
        /// </summary>
        public static string FixCaption {
            get {
                return ResourceManager.GetString("FixCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fix Corrupt Model/Database.
        /// </summary>
        public static string FixCorruptModelDatabasesCaption {
            get {
                return ResourceManager.GetString("FixCorruptModelDatabasesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Success - Successfully fixed the currently selected database &apos;{0}&apos; against modelId ({1}).
        /// </summary>
        public static string FixCorruptModelDatabasesSingleSuccessCaption {
            // Both {0} and {1} are filled in at format time. With the arguments "Main" and 7, the
            // English text reads "Success - Successfully fixed the currently selected database
            // 'Main' against modelId (7)". Each translation must keep both indices, or formatting
            // either throws or drops a value.
            get {
                return ResourceManager.GetString("FixCorruptModelDatabasesSingleSuccessCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Success - Successfully fixed &apos;{0}&apos; databases against modelId ({1}).
        /// </summary>
        public static string FixCorruptModelDatabasesSuccessCaption {
            // This takes the same two placeholders as
            // FixCorruptModelDatabasesSingleSuccessCaption, with {0} used as a count. Formatting
            // with 3 and 7 yields "Success - Successfully fixed '3' databases against modelId
            // (7)". The quotes around {0} come from the resource text, not from the caller.
            get {
                return ResourceManager.GetString("FixCorruptModelDatabasesSuccessCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fixing missing Weld Thickness values.
        /// </summary>
        public static string FixMissingWeldThicknessCaption {
            get {
                return ResourceManager.GetString("FixMissingWeldThicknessCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Corner.
        /// </summary>
        public static string FlangeCornerCaption {
            get {
                return ResourceManager.GetString("FlangeCornerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edge.
        /// </summary>
        public static string FlangeEdgeCaption {
            get {
                return ResourceManager.GetString("FlangeEdgeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flange Thickness.
        /// </summary>
        public static string FlangeThicknessCaption {
            get {
                return ResourceManager.GetString("FlangeThicknessCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flare Bevel Groove.
        /// </summary>
        public static string FlareBevelGrooveCaption {
            get {
                return ResourceManager.GetString("FlareBevelGrooveCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flare Vee-Groove.
        /// </summary>
        public static string FlareVGrooveCaption {
            get {
                return ResourceManager.GetString("FlareVGrooveCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FLATEXT  - Specifies a report that contain material properties and overall dimensions..
        /// </summary>
        public static string FLATEXTHelpCaption {
            // The help text repeats the word returned by FLATEXTParamCaption. The two are separate
            // entries and do not update each other.
            get {
                return ResourceManager.GetString("FLATEXTHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FLATEXT.
        /// </summary>
        public static string FLATEXTParamCaption {
            get {
                return ResourceManager.GetString("FLATEXTParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Float.
        /// </summary>
        public static string FloatCaption {
            // This returns a display label that passes through the culture lookup. Code that
            // parses it back to a value depends on the active culture.
            get {
                return ResourceManager.GetString("FloatCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flush.
        /// </summary>
        public static string FlushCaption {
            get {
                return ResourceManager.GetString("FlushCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FLV.
        /// </summary>
        public static string FlvCaption {
            get {
                return ResourceManager.GetString("FlvCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flying Fitting.
        /// </summary>
        public static string FlyingFittingSymbol {
            // The key ends in "Symbol". Like every other key here, it must match its resource
            // entry character for character.
            get {
                return ResourceManager.GetString("FlyingFittingSymbol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fold.
        /// </summary>
        public static string FoldCaption {
            get {
                return ResourceManager.GetString("FoldCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This drawing contains the following fonts. AutoCAD will now determine any missing fonts and use default fonts for these entities:.
        /// </summary>
        public static string FontConfirm1 {
            // The text ends with a colon and mentions a list of fonts that does not come from this
            // resource. Any list that follows the colon must be added by the caller.
            get {
                return ResourceManager.GetString("FontConfirm1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you wish to continue?  This action can not be undone..
        /// </summary>
        public static string FontConfirm2 {
            get {
                return ResourceManager.GetString("FontConfirm2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm Font Removal.
        /// </summary>
        public static string FontConfirmCaption {
            get {
                return ResourceManager.GetString("FontConfirmCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aligned.
        /// </summary>
        public static string FontJustifyAligned {
            get {
                return ResourceManager.GetString("FontJustifyAligned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bottom-Centre.
        /// </summary>
        public static string FontJustifyBCentre {
            get {
                return ResourceManager.GetString("FontJustifyBCentre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bottom-Left.
        /// </summary>
        public static string FontJustifyBLeft {
            get {
                return ResourceManager.GetString("FontJustifyBLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bottom-Right.
        /// </summary>
        public static string FontJustifyBRight {
            get {
                return ResourceManager.GetString("FontJustifyBRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Centre.
        /// </summary>
        public static string FontJustifyCentre {
            get {
                return ResourceManager.GetString("FontJustifyCentre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fit.
        /// </summary>
        public static string FontJustifyFit {
            get {
                return ResourceManager.GetString("FontJustifyFit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Left-Bottom.
        /// </summary>
        public static string FontJustifyLeft {
            // This reads "Left-Bottom", while FontJustifyBLeft reads "Bottom-Left". They are
            // distinct keys with different word order, so they are not interchangeable.
            get {
                return ResourceManager.GetString("FontJustifyLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Middle-Centre.
        /// </summary>
        public static string FontJustifyMCentre {
            // This reads "Middle-Centre", while FontJustifyMiddle reads just "Middle". They are
            // separate entries.
            get {
                return ResourceManager.GetString("FontJustifyMCentre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Middle.
        /// </summary>
        public static string FontJustifyMiddle {
            // Only "Middle" is returned here. FontJustifyMCentre holds the longer "Middle-Centre".
            get {
                return ResourceManager.GetString("FontJustifyMiddle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Middle-Left.
        /// </summary>
        public static string FontJustifyMLeft {
            get {
                return ResourceManager.GetString("FontJustifyMLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Middle-Right.
        /// </summary>
        public static string FontJustifyMRight {
            get {
                return ResourceManager.GetString("FontJustifyMRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Right-Bottom.
        /// </summary>
        public static string FontJustifyRight {
            // This reads "Right-Bottom", while FontJustifyBRight reads "Bottom-Right". Each key
            // keeps its own text.
            get {
                return ResourceManager.GetString("FontJustifyRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Top-Centre.
        /// </summary>
        public static string FontJustifyTCentre {
            get {
                return ResourceManager.GetString("FontJustifyTCentre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Top-Left.
        /// </summary>
        public static string FontJustifyTLeft {
            get {
                return ResourceManager.GetString("FontJustifyTLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Top-Right.
        /// </summary>
        public static string FontJustifyTRight {
            get {
                return ResourceManager.GetString("FontJustifyTRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Force Get Latest.
        /// </summary>
        public static string ForceGetLatestAfterRemoteCreateCaption {
            get {
                return ResourceManager.GetString("ForceGetLatestAfterRemoteCreateCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fore Color.
        /// </summary>
        public static string ForeColorCaption {
            get {
                return ResourceManager.GetString("ForeColorCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For Editing PAR File.
        /// </summary>
        public static string ForEditingParFileCaption {
            get {
                return ResourceManager.GetString("ForEditingParFileCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Format.
        /// </summary>
        public static string FormatCaption {
            get {
                return ResourceManager.GetString("FormatCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fourth.
        /// </summary>
        public static string FourthCaption {
            get {
                return ResourceManager.GetString("FourthCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fourth Description.
        /// </summary>
        public static string FourthDescriptionCaption {
            get {
                return ResourceManager.GetString("FourthDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Frame Buffers.
        /// </summary>
        public static string FrameBuffersCaption {
            get {
                return ResourceManager.GetString("FrameBuffersCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Freeze.
        /// </summary>
        public static string FreezeCaption {
            get {
                return ResourceManager.GetString("FreezeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to French.
        /// </summary>
        public static string FrenchCaption {
            get {
                return ResourceManager.GetString("FrenchCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to French / Francais.
        /// </summary>
        public static string FRENCHParamValueCaption {
            // This returns "French / Francais", while FrenchCaption returns just "French". The
            // keys are separate, so each can be changed without affecting the other.
            get {
                return ResourceManager.GetString("FRENCHParamValueCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Friday.
        /// </summary>
        public static string FridayCaption {
            get {
                return ResourceManager.GetString("FridayCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to From Size.
        /// </summary>
        public static string FromSizeCaption {
            get {
                return ResourceManager.GetString("FromSizeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to From Thickness.
        /// </summary>
        public static string FromThicknessCaption {
            get {
                return ResourceManager.GetString("FromThicknessCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Frozen.
        /// </summary>
        public static string FrozenCaption {
            get {
                return ResourceManager.GetString("FrozenCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Full.
        /// </summary>
        public static string FullCaption {
            get {
                return ResourceManager.GetString("FullCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Full permission not enabled on the registry path.
        /// </summary>
        public static string FullPermissionNotEnabledOnRegistryKeyWarningCaption {
            get {
                return ResourceManager.GetString("FullPermissionNotEnabledOnRegistryKeyWarningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Full Size Templates.
        /// </summary>
        public static string FullSizeTemplatesCaption {
            get {
                return ResourceManager.GetString("FullSizeTemplatesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Function.
        /// </summary>
        public static string FunctionCaption {
            get {
                return ResourceManager.GetString("FunctionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Galician.
        /// </summary>
        public static string GalicianCaption {
            get {
                return ResourceManager.GetString("GalicianCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gallery already exists.
        /// </summary>
        public static string GalleryExistsCaption {
            get {
                return ResourceManager.GetString("GalleryExistsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gallery menu.
        /// </summary>
        public static string GalleryMenuCaption {
            get {
                return ResourceManager.GetString("GalleryMenuCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gantt Chart.
        /// </summary>
        public static string GanttChartCaption {
            get {
                return ResourceManager.GetString("GanttChartCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gantt Chart already exists.
        /// </summary>
        public static string GanttChartExistsCaption {
            get {
                return ResourceManager.GetString("GanttChartExistsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gantt Chart Summary.
        /// </summary>
        public static string GanttChartSummaryCaption {
            get {
                return ResourceManager.GetString("GanttChartSummaryCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gap.
        /// </summary>
        public static string GapCaption {
            get {
                return ResourceManager.GetString("GapCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General Admin.
        /// </summary>
        public static string GeneralAdminCaption {
            get {
                return ResourceManager.GetString("GeneralAdminCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General Arrangements.
        /// </summary>
        public static string GeneralArrangementsCaption {
            get {
                return ResourceManager.GetString("GeneralArrangementsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General Drawings.
        /// </summary>
        public static string GeneralDrawingsCaption {
            get {
                return ResourceManager.GetString("GeneralDrawingsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General Options.
        /// </summary>
        public static string GeneralOptionsCaption {
            get {
                return ResourceManager.GetString("GeneralOptionsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General Reports.
        /// </summary>
        public static string GeneralReportsCaption {
            get {
                return ResourceManager.GetString("GeneralReportsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate Marks for Unconnected On.
        /// </summary>
        public static string GenerateMarksOnCaption {
            get {
                return ResourceManager.GetString("GenerateMarksOnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generic Macros.
        /// </summary>
        public static string GenericMacrosCaption {
            get {
                return ResourceManager.GetString("GenericMacrosCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to German.
        /// </summary>
        public static string GermanCaption {
            get {
                return ResourceManager.GetString("GermanCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to German / Deutsch.
        /// </summary>
        public static string GERMANParamValueCaption {
            // This returns "German / Deutsch", while GermanCaption returns just "German". They are
            // separate keys.
            get {
                return ResourceManager.GetString("GERMANParamValueCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Get Default License.
        /// </summary>
        public static string GetDefaultLicenseCaption {
            get {
                return ResourceManager.GetString("GetDefaultLicenseCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Get Latest Mode.
        /// </summary>
        public static string GetLatestModeCaption {
            get {
                return ResourceManager.GetString("GetLatestModeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Getting latest successful model.
        /// </summary>
        public static string GetLatestSuccessfulCaption {
            get {
                return ResourceManager.GetString("GetLatestSuccessfulCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Getting StruCAD 2D Commands from Registry.
        /// </summary>
        public static string Getting2DCommandsCaption {
            get {
                return ResourceManager.GetString("Getting2DCommandsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Getting StruCAD 3D Commands from Registry.
        /// </summary>
        public static string Getting3DCommandsCaption {
            get {
                return ResourceManager.GetString("Getting3DCommandsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Getting Settings.
        /// </summary>
        public static string GettingSettingsCaption {
            get {
                return ResourceManager.GetString("GettingSettingsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global Offset AX.
        /// </summary>
        public static string GlobalOffsetAXCaption {
            get {
                return ResourceManager.GetString("GlobalOffsetAXCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global Offset AY.
        /// </summary>
        public static string GlobalOffsetAYCaption {
            get {
                return ResourceManager.GetString("GlobalOffsetAYCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global Offset AZ.
        /// </summary>
        public static string GlobalOffsetAZCaption {
            get {
                return ResourceManager.GetString("GlobalOffsetAZCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global Offset BX.
        /// </summary>
        public static string GlobalOffsetBXCaption {
            get {
                return ResourceManager.GetString("GlobalOffsetBXCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global Offset BY.
        /// </summary>
        public static string GlobalOffsetBYCaption {
            get {
                return ResourceManager.GetString("GlobalOffsetBYCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global Offset BZ.
        /// </summary>
        public static string GlobalOffsetBZCaption {
            get {
                return ResourceManager.GetString("GlobalOffsetBZCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GMAW.
        /// </summary>
        public static string GMAWCaption {
            get {
                return ResourceManager.GetString("GMAWCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grade.
        /// </summary>
        public static string GradeCaption {
            get {
                return ResourceManager.GetString("GradeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gradient Bottom Color.
        /// </summary>
        public static string GradientBottomColourCaption {
            get {
                return ResourceManager.GetString("GradientBottomColourCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gradient Top Color.
        /// </summary>
        public static string GradientTopColourCaption {
            get {
                return ResourceManager.GetString("GradientTopColourCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Graduated Background.
        /// </summary>
        public static string GraduatedBackgroundCaption {
            get {
                return ResourceManager.GetString("GraduatedBackgroundCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Graitec Exports.
        /// </summary>
        public static string GraitecFileCaption {
            get {
                return ResourceManager.GetString("GraitecFileCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Greater Than.
        /// </summary>
        public static string GreaterThanCaption {
            get {
                return ResourceManager.GetString("GreaterThanCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Greater Than or Equal To.
        /// </summary>
        public static string GreaterThanOrEqualToCaption {
            get {
                return ResourceManager.GetString("GreaterThanOrEqualToCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Greek.
        /// </summary>
        public static string GreekCaption {
            get {
                return ResourceManager.GetString("GreekCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grid.
        /// </summary>
        public static string GridCaption {
            get {
                return ResourceManager.GetString("GridCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grid Color.
        /// </summary>
        public static string GridColorCaption {
            // GridColorCaption and GridColourCaption differ only in spelling but are distinct
            // keys. A caller bound to one never sees edits made to the other.
            get {
                return ResourceManager.GetString("GridColorCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grid Colour.
        /// </summary>
        public static string GridColourCaption {
            // This is the "Colour" spelling counterpart of GridColorCaption, and it is resolved
            // independently.
            get {
                return ResourceManager.GetString("GridColourCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grid Export.
        /// </summary>
        public static string GridExportCaption {
            // Same English text as GridExportHeaderCaption. Each key is looked up on its own.
            get {
                return ResourceManager.GetString("GridExportCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grid Export.
        /// </summary>
        public static string GridExportHeaderCaption {
            // Same English text as GridExportCaption. Editing one entry does not change the other.
            get {
                return ResourceManager.GetString("GridExportHeaderCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grid-.
        /// </summary>
        public static string GridExportUnnamedCaption {
            // The value is just "Grid-", ending in a hyphen. The full stop in the summary is the
            // summary's own sentence end and is not returned.
            get {
                return ResourceManager.GetString("GridExportUnnamedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GRIDFONT  - Specifies font height to be used for grid system letters..
        /// </summary>
        public static string GRIDFONTParamCaption {
            // This help entry has the same layout as the other parameter help texts: the parameter
            // word, two spaces, a dash, then the description.
            get {
                return ResourceManager.GetString("GRIDFONTParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StruCAD-Grid.
        /// </summary>
        public static string GridsCaption {
            get {
                return ResourceManager.GetString("GridsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grind.
        /// </summary>
        public static string GrindCaption {
            get {
                return ResourceManager.GetString("GrindCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grip.
        /// </summary>
        public static string GripCaption {
            get {
                return ResourceManager.GetString("GripCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Groove Angle.
        /// </summary>
        public static string GrooveAngleCaption {
            // This has the same English text as GrooveAngleDescriptionCaption but its own key.
            // Each culture can word the two differently, and pointing both callers at one key
            // would tie their translations together.
            get {
                return ResourceManager.GetString("GrooveAngleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Groove Angle.
        /// </summary>
        public static string GrooveAngleDescriptionCaption {
            // Same English text as GrooveAngleCaption under a separate key. Keep the two keys
            // distinct.
            get {
                return ResourceManager.GetString("GrooveAngleDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gross Area.
        /// </summary>
        public static string GrossAreaCaption {
            get {
                return ResourceManager.GetString("GrossAreaCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gross Area (No Endcuts).
        /// </summary>
        public static string GrossAreaNoEndsCaption {
            get {
                return ResourceManager.GetString("GrossAreaNoEndsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gross Assembly Weight.
        /// </summary>
        public static string GrossAssemblyWeightCaption {
            get {
                return ResourceManager.GetString("GrossAssemblyWeightCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gross.
        /// </summary>
        public static string GROSSParamValueCaption {
            get {
                return ResourceManager.GetString("GROSSParamValueCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gross Volume.
        /// </summary>
        public static string GrossVolumeCaption {
            get {
                return ResourceManager.GetString("GrossVolumeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gross Weight.
        /// </summary>
        public static string GrossWeightCaption {
            get {
                return ResourceManager.GetString("GrossWeightCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ground Plane Colour.
        /// </summary>
        public static string GroundPlaneColourCaption {
            get {
                return ResourceManager.GetString("GroundPlaneColourCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2d Grouping.
        /// </summary>
        public static string Group2DCaption {
            get {
                return ResourceManager.GetString("Group2DCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group name.
        /// </summary>
        public static string GroupNameCaption {
            get {
                return ResourceManager.GetString("GroupNameCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GUID.
        /// </summary>
        public static string GUIDCaption {
            // The returned text is localizable like every other caption. Comparing it with a
            // literal gives a result that depends on the culture.
            get {
                return ResourceManager.GetString("GUIDCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HadFab_ND_01.
        /// </summary>
        public static string HadFab_ND_01Caption {
            // The neutral value matches the key stem, but a culture-specific resource file can
            // still supply different text for it.
            get {
                return ResourceManager.GetString("HadFab_ND_01Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HadFab_NL_01.
        /// </summary>
        public static string HadFab_NL_01Caption {
            // As with HadFab_ND_01Caption, the value comes through the culture lookup and is not
            // fixed text.
            get {
                return ResourceManager.GetString("HadFab_NL_01Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HadFab_NR_01.
        /// </summary>
        public static string HadFab_NR_01Caption {
            // As with HadFab_ND_01Caption, the value comes through the culture lookup and is not
            // fixed text.
            get {
                return ResourceManager.GetString("HadFab_NR_01Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hanging V Shape.
        /// </summary>
        public static string HangingVShapeCaption {
            get {
                return ResourceManager.GetString("HangingVShapeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hard Clash.
        /// </summary>
        public static string HardClashSymbol {
            get {
                return ResourceManager.GetString("HardClashSymbol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Has Grades.
        /// </summary>
        public static string HasGradesCaption {
            get {
                return ResourceManager.GetString("HasGradesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Has Overlapping Weld.
        /// </summary>
        public static string HasOverlappingWeldCaption {
            get {
                return ResourceManager.GetString("HasOverlappingWeldCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Safe Layer.
        /// </summary>
        public static string HasSafeLayerCaption {
            get {
                return ResourceManager.GetString("HasSafeLayerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Haunch Length.
        /// </summary>
        public static string HaunchLengthCaption {
            get {
                return ResourceManager.GetString("HaunchLengthCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Head Diameter.
        /// </summary>
        public static string HeadDiameterCaption {
            // Same English text as HeadDiameterDescriptionCaption, stored under its own key.
            get {
                return ResourceManager.GetString("HeadDiameterCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Head Diameter.
        /// </summary>
        public static string HeadDiameterDescriptionCaption {
            // Same English text as HeadDiameterCaption. Merging the keys would give both uses a
            // single translation.
            get {
                return ResourceManager.GetString("HeadDiameterDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HEADERFONT  - Specifies font height to use for the report header..
        /// </summary>
        public static string HEADERFONTParamCaption {
            // This help entry also begins with its parameter word and a double space before the
            // dash. Whitespace in the value is kept as stored.
            get {
                return ResourceManager.GetString("HEADERFONTParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hebrew.
        /// </summary>
        public static string HebrewCaption {
            get {
                return ResourceManager.GetString("HebrewCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Height.
        /// </summary>
        public static string HeightCaption {
            get {
                return ResourceManager.GetString("HeightCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hidden.
        /// </summary>
        public static string HiddenCaption {
            get {
                return ResourceManager.GetString("HiddenCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hidden Line.
        /// </summary>
        public static string HiddenLineCaption {
            get {
                return ResourceManager.GetString("HiddenLineCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide Connection.
        /// </summary>
        public static string HideConnectionCaption {
            get {
                return ResourceManager.GetString("HideConnectionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide-Details.
        /// </summary>
        public static string HideDetailsCaption {
            get {
                return ResourceManager.GetString("HideDetailsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide hiden layer members.
        /// </summary>
        public static string HideHiddenLayerMembersCaption {
            get {
                return ResourceManager.GetString("HideHiddenLayerMembersCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High.
        /// </summary>
        public static string HighCaption {
            get {
                return ResourceManager.GetString("HighCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Highlight Color.
        /// </summary>
        public static string HighlightColorCaption {
            get {
                return ResourceManager.GetString("HighlightColorCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Highlight Snaps.
        /// </summary>
        public static string HighlightSnapsCaption {
            get {
                return ResourceManager.GetString("HighlightSnapsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hindi.
        /// </summary>
        public static string HindiCaption {
            get {
                return ResourceManager.GetString("HindiCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Holding Down Spec.
        /// </summary>
        public static string HoldingDownSpecCaption {
            get {
                return ResourceManager.GetString("HoldingDownSpecCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Array.
        /// </summary>
        public static string HoleAddArrayCaption {
            get {
                return ResourceManager.GetString("HoleAddArrayCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Column.
        /// </summary>
        public static string HoleAddColumnCaption {
            get {
                return ResourceManager.GetString("HoleAddColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Gap.
        /// </summary>
        public static string HoleAddGapCaption {
            get {
                return ResourceManager.GetString("HoleAddGapCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Append Row.
        /// </summary>
        public static string HoleAddRowCaption {
            get {
                return ResourceManager.GetString("HoleAddRowCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Gap X Flipped Arrays.
        /// </summary>
        public static string HoleAddXFlipArraysCaption {
            get {
                return ResourceManager.GetString("HoleAddXFlipArraysCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Gap Y Flipped Arrays.
        /// </summary>
        public static string HoleAddYFlipArraysCaption {
            get {
                return ResourceManager.GetString("HoleAddYFlipArraysCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hole Array.
        /// </summary>
        public static string HoleArrayCaption {
            get {
                return ResourceManager.GetString("HoleArrayCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Component Item.
        /// </summary>
        public static string HoleArrayComponentItemCaption {
            get {
                return ResourceManager.GetString("HoleArrayComponentItemCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gap Distance.
        /// </summary>
        public static string HoleArrayGapDistanceCaption {
            // Same English text as HoleArrayGapDistanceDescriptionCaption, stored as a separate
            // entry.
            get {
                return ResourceManager.GetString("HoleArrayGapDistanceCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gap Distance.
        /// </summary>
        public static string HoleArrayGapDistanceDescriptionCaption {
            // This pairs with HoleArrayGapDistanceCaption. The keys are distinct even though the
            // English text matches.
            get {
                return ResourceManager.GetString("HoleArrayGapDistanceDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hole X Spacing.
        /// </summary>
        public static string HoleArrayHoleSpacingXCaption {
            // Same English text as HoleArrayHoleSpacingXDescriptionCaption, stored under its own
            // key.
            get {
                return ResourceManager.GetString("HoleArrayHoleSpacingXCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hole X Spacing.
        /// </summary>
        public static string HoleArrayHoleSpacingXDescriptionCaption {
            // This pairs with HoleArrayHoleSpacingXCaption, and each is translated on its own.
            get {
                return ResourceManager.GetString("HoleArrayHoleSpacingXDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hole Y Spacing.
        /// </summary>
        public static string HoleArrayHoleSpacingYCaption {
            // Same English text as HoleArrayHoleSpacingYDescriptionCaption, stored under a
            // separate key.
            get {
                return ResourceManager.GetString("HoleArrayHoleSpacingYCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hole Y Spacing.
        /// </summary>
        public static string HoleArrayHoleSpacingYDescriptionCaption {
            // This pairs with HoleArrayHoleSpacingYCaption. The texts match only in the neutral
            // culture shown here.
            get {
                return ResourceManager.GetString("HoleArrayHoleSpacingYDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number in X.
        /// </summary>
        public static string HoleArrayNumberInXCaption {
            // Same English text as HoleArrayNumberInXDescriptionCaption, stored under its own key.
            get {
                return ResourceManager.GetString("HoleArrayNumberInXCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number in X.
        /// </summary>
        public static string HoleArrayNumberInXDescriptionCaption {
            // This pairs with HoleArrayNumberInXCaption, and the two are looked up independently.
            get {
                return ResourceManager.GetString("HoleArrayNumberInXDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number in Y.
        /// </summary>
        public static string HoleArrayNumberInYCaption {
            // Same English text as HoleArrayNumberInYDescriptionCaption, stored under its own key.
            get {
                return ResourceManager.GetString("HoleArrayNumberInYCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number in Y.
        /// </summary>
        public static string HoleArrayNumberInYDescriptionCaption {
            // This pairs with HoleArrayNumberInYCaption, and the two are looked up independently.
            get {
                return ResourceManager.GetString("HoleArrayNumberInYDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hole Array Properties.
        /// </summary>
        public static string HoleArrayPropertiesCaption {
            get {
                return ResourceManager.GetString("HoleArrayPropertiesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hole Arrays.
        /// </summary>
        public static string HoleArraysCaption {
            // Same English text as HoleArraysDescriptionCaption, stored as a distinct entry.
            get {
                return ResourceManager.GetString("HoleArraysCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hole Arrays Clash.
        /// </summary>
        public static string HoleArraysClashCaption {
            get {
                return ResourceManager.GetString("HoleArraysClashCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hole Arrays.
        /// </summary>
        public static string HoleArraysDescriptionCaption {
            // Same English text as HoleArraysCaption under a separate key.
            get {
                return ResourceManager.GetString("HoleArraysDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Hole Array.
        /// </summary>
        public static string HoleArraysEditCaption {
            get {
                return ResourceManager.GetString("HoleArraysEditCaption", resourceCulture);
            }
        }
    }
}
