/*
 * Exposes localized strings as read-only static properties of the partial StruCadSystemStrings
 * class, one property per resource key. Each getter hands a string literal and the shared
 * resourceCulture to ResourceManager.GetString and returns the result untouched. Every read is
 * therefore a fresh lookup, with no caching, no null check and no default text. In every property
 * here the key literal equals the property name, yet only the literal decides which entry is read.
 * Because the getters are static, ResourceManager and resourceCulture are static too, so one
 * change to resourceCulture affects every later read by any caller.
 */
namespace TALLENEX.Shared.StruCad {
    public partial class StruCadSystemStrings {
        
        /// <summary>
        /// No setter or backing field exists, so this text can only change through the resource
        /// data; each access looks up key ReportStatusDocumentOnlyCaption again.
        /// </summary>
        public static string ReportStatusDocumentOnlyCaption {
            get {
                // resourceCulture is read at the moment of the call rather than captured when the
                // class loads, so a culture switched earlier in the session is used here.
                return ResourceManager.GetString("ReportStatusDocumentOnlyCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns whatever GetString yields for key ReportSubjectCaption, unchanged; this getter
        /// does not replace a missing entry with the key name or an empty string.
        /// </summary>
        public static string ReportSubjectCaption {
            get {
                return ResourceManager.GetString("ReportSubjectCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The literal ReportSummaryStatusCaption, not the property name, selects the entry;
        /// renaming only the property keeps reading the same resource.
        /// </summary>
        public static string ReportSummaryStatusCaption {
            get {
                return ResourceManager.GetString("ReportSummaryStatusCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reading this property many times repeats the ReportTheRefreshCaption lookup each time;
        /// holding the value in a local avoids that but then misses later culture changes.
        /// </summary>
        public static string ReportTheRefreshCaption {
            get {
                return ResourceManager.GetString("ReportTheRefreshCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// ReportTransCoversheetCaption and the other ReportTrans keys below are independent
        /// entries; the shared prefix links nothing in the lookup.
        /// </summary>
        public static string ReportTransCoversheetCaption {
            get {
                return ResourceManager.GetString("ReportTransCoversheetCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key ReportTransDateCaption yields a stored string only; this getter performs no date
        /// formatting of its own.
        /// </summary>
        public static string ReportTransDateCaption {
            get {
                return ResourceManager.GetString("ReportTransDateCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key ReportTransInstructionCaption; nothing here substitutes text, so a culture lacking
        /// this entry gets only what GetString itself returns.
        /// </summary>
        public static string ReportTransInstructionCaption {
            get {
                return ResourceManager.GetString("ReportTransInstructionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// ReportTransmittalFormCaption belongs to the ReportTransmittal keys, which differ from
        /// the ReportTrans keys by the full word; each set uses its own entry names.
        /// </summary>
        public static string ReportTransmittalFormCaption {
            get {
                return ResourceManager.GetString("ReportTransmittalFormCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key ReportTransmittalNoCaption keeps the short No in its literal; the resource entry has
        /// to use exactly that name.
        /// </summary>
        public static string ReportTransmittalNoCaption {
            get {
                return ResourceManager.GetString("ReportTransmittalNoCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key ReportTransmittalToCaption, looked up afresh for the current resourceCulture on each
        /// access.
        /// </summary>
        public static string ReportTransmittalToCaption {
            get {
                return ResourceManager.GetString("ReportTransmittalToCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// ReportTransModelCaption returns to the shorter ReportTrans prefix; the alphabetical
        /// placement of the getters has no effect on lookup.
        /// </summary>
        public static string ReportTransModelCaption {
            get {
                return ResourceManager.GetString("ReportTransModelCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key ReportTransNameCaption; the string is returned without trimming or formatting.
        /// </summary>
        public static string ReportTransNameCaption {
            get {
                return ResourceManager.GetString("ReportTransNameCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key ReportTransReasonCaption is separate from SearchDocTransReasonCaption further down;
        /// editing one entry leaves the other text as it was.
        /// </summary>
        public static string ReportTransReasonCaption {
            get {
                return ResourceManager.GetString("ReportTransReasonCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// RepTempLandscapeCaption and RepTempLandscapeDescriptionCaption are two separate keys, so
        /// each must be present in a culture's resources for both to resolve there.
        /// </summary>
        public static string RepTempLandscapeCaption {
            get {
                return ResourceManager.GetString("RepTempLandscapeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads the Description variant of the RepTempLandscape pair; its text is not derived from
        /// the caption above.
        /// </summary>
        public static string RepTempLandscapeDescriptionCaption {
            get {
                return ResourceManager.GetString("RepTempLandscapeDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The literal RepTempPortaitCaption matches the property name letter for letter; a
        /// resource entry must carry this same spelling to be found.
        /// </summary>
        public static string RepTempPortaitCaption {
            get {
                return ResourceManager.GetString("RepTempPortaitCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Description partner of RepTempPortaitCaption, with the same spelling kept in its own
        /// literal key.
        /// </summary>
        public static string RepTempPortaitDescriptionCaption {
            get {
                return ResourceManager.GetString("RepTempPortaitDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// RepTrmAckDescriptionCaption has no plain caption partner among these getters; it is
        /// looked up on its own key.
        /// </summary>
        public static string RepTrmAckDescriptionCaption {
            get {
                return ResourceManager.GetString("RepTrmAckDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RequiredCaption is distinct from RequiredCheckDrawingsForModelManager despite the
        /// shared start; the whole literal is passed as the key, not a prefix.
        /// </summary>
        public static string RequiredCaption {
            get {
                return ResourceManager.GetString("RequiredCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This name lacks the Caption suffix, and so does the key literal; the getter never
        /// appends a suffix, so the entry is named exactly RequiredCheckDrawingsForModelManager.
        /// </summary>
        public static string RequiredCheckDrawingsForModelManager {
            get {
                return ResourceManager.GetString("RequiredCheckDrawingsForModelManager", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RequireImportType, again without a Caption suffix and starting with Require rather
        /// than Required.
        /// </summary>
        public static string RequireImportType {
            get {
                return ResourceManager.GetString("RequireImportType", resourceCulture);
            }
        }
        
        /// <summary>
        /// RequireRestartCaption and RequireRestartStruCadCaption below are separate entries; each
        /// is fetched only when its own property is read.
        /// </summary>
        public static string RequireRestartCaption {
            get {
                return ResourceManager.GetString("RequireRestartCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RequireRestartStruCadCaption, with the capitalisation StruCad kept exactly as in the
        /// literal.
        /// </summary>
        public static string RequireRestartStruCadCaption {
            get {
                return ResourceManager.GetString("RequireRestartStruCadCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key ReservedCommandIndexCaption; the getter returns text only, and no index value is
        /// computed here.
        /// </summary>
        public static string ReservedCommandIndexCaption {
            get {
                return ResourceManager.GetString("ReservedCommandIndexCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// ResetCaption, ResetColoursCaption and ResetTransparencyCaption each resolve their own
        /// key; none is built by combining another.
        /// </summary>
        public static string ResetCaption {
            get {
                return ResourceManager.GetString("ResetCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key ResetColoursCaption, spelled Colours in both property and literal.
        /// </summary>
        public static string ResetColoursCaption {
            get {
                return ResourceManager.GetString("ResetColoursCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key ResetTransparencyCaption, looked up with the shared resourceCulture at read time.
        /// </summary>
        public static string ResetTransparencyCaption {
            get {
                return ResourceManager.GetString("ResetTransparencyCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key ResolvedCaption; because the value is fetched on every access, reading it once and
        /// never again would keep the old language after a culture switch.
        /// </summary>
        public static string ResolvedCaption {
            get {
                return ResourceManager.GetString("ResolvedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// ResponseCaption, ResponseDateCaption and ResponseInstructionsCaption are separate from
        /// the RFI-prefixed response keys further down.
        /// </summary>
        public static string ResponseCaption {
            get {
                return ResourceManager.GetString("ResponseCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key ResponseDateCaption is distinct from RFIresponsedateCaption, which uses a different
        /// key with its own casing.
        /// </summary>
        public static string ResponseDateCaption {
            get {
                return ResourceManager.GetString("ResponseDateCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key ResponseInstructionsCaption, returned as stored.
        /// </summary>
        public static string ResponseInstructionsCaption {
            get {
                return ResourceManager.GetString("ResponseInstructionsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RestartChildAppsForOptionsToTakeEffectCaption; a long key is treated like any other,
        /// and the whole literal must match the entry.
        /// </summary>
        public static string RestartChildAppsForOptionsToTakeEffectCaption {
            get {
                return ResourceManager.GetString("RestartChildAppsForOptionsToTakeEffectCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// RestartPromptCaption and RestartTitleCaption are separate entries; changing one in the
        /// resources leaves the other untouched.
        /// </summary>
        public static string RestartPromptCaption {
            get {
                return ResourceManager.GetString("RestartPromptCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RestartTitleCaption, fetched for the current resourceCulture.
        /// </summary>
        public static string RestartTitleCaption {
            get {
                return ResourceManager.GetString("RestartTitleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RestoreDatabaseCaption is different from RestoringDatabasesCaption below, which has
        /// its own entry.
        /// </summary>
        public static string RestoreDatabaseCaption {
            get {
                return ResourceManager.GetString("RestoreDatabaseCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The RestorePoint keys, Comment, Created and NoDiff, are read one at a time; none depends
        /// on another having been read first.
        /// </summary>
        public static string RestorePointCommentCaption {
            get {
                return ResourceManager.GetString("RestorePointCommentCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RestorePointCreatedCaption; no arguments are formatted into the returned string
        /// here.
        /// </summary>
        public static string RestorePointCreatedCaption {
            get {
                return ResourceManager.GetString("RestorePointCreatedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RestorePointNoDiffCaption, returned without modification.
        /// </summary>
        public static string RestorePointNoDiffCaption {
            get {
                return ResourceManager.GetString("RestorePointNoDiffCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RestoringDatabasesCaption, plural, separate from RestoreDatabaseCaption.
        /// </summary>
        public static string RestoringDatabasesCaption {
            get {
                return ResourceManager.GetString("RestoringDatabasesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RestrictedToViewingTooltipCaption; the getter has no knowledge of where the text is
        /// shown and only returns the entry.
        /// </summary>
        public static string RestrictedToViewingTooltipCaption {
            get {
                return ResourceManager.GetString("RestrictedToViewingTooltipCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key ReturnCaption, looked up on every read.
        /// </summary>
        public static string ReturnCaption {
            get {
                return ResourceManager.GetString("ReturnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key ReviewedCaption; whatever GetString yields for a missing entry reaches the caller
        /// unchanged.
        /// </summary>
        public static string ReviewedCaption {
            get {
                return ResourceManager.GetString("ReviewedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RevisedOnCaption, a separate entry from the Revision keys that follow.
        /// </summary>
        public static string RevisedOnCaption {
            get {
                return ResourceManager.GetString("RevisedOnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// RevisionCaption and RevisionsCaption differ by one letter yet are two distinct keys;
        /// which text is returned depends only on which property the caller reads.
        /// </summary>
        public static string RevisionCaption {
            get {
                return ResourceManager.GetString("RevisionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RevisionCodeCaption, separate from SearchDocRevCodeCaption further down.
        /// </summary>
        public static string RevisionCodeCaption {
            get {
                return ResourceManager.GetString("RevisionCodeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RevisionPrefixForConvertWizardCaption, fetched afresh on each access.
        /// </summary>
        public static string RevisionPrefixForConvertWizardCaption {
            get {
                return ResourceManager.GetString("RevisionPrefixForConvertWizardCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RevisionsCaption, the plural counterpart, looked up independently of
        /// RevisionCaption.
        /// </summary>
        public static string RevisionsCaption {
            get {
                return ResourceManager.GetString("RevisionsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The five RevisionStatus properties, Deleted, GUIDModified, Modified, New and Old, carry
        /// no Caption suffix in property or key; each reads its own entry.
        /// </summary>
        public static string RevisionStatusDeleted {
            get {
                return ResourceManager.GetString("RevisionStatusDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RevisionStatusGUIDModified keeps GUID in capitals in the literal.
        /// </summary>
        public static string RevisionStatusGUIDModified {
            get {
                return ResourceManager.GetString("RevisionStatusGUIDModified", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RevisionStatusModified is distinct from RevisionStatusGUIDModified, although the one
        /// name ends the other.
        /// </summary>
        public static string RevisionStatusModified {
            get {
                return ResourceManager.GetString("RevisionStatusModified", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RevisionStatusNew, resolved with the current resourceCulture.
        /// </summary>
        public static string RevisionStatusNew {
            get {
                return ResourceManager.GetString("RevisionStatusNew", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RevisionStatusOld; nothing here maps a status value to this text, and the property
        /// only returns the entry.
        /// </summary>
        public static string RevisionStatusOld {
            get {
                return ResourceManager.GetString("RevisionStatusOld", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RevitIFCImportExportAddIn is named without a Caption suffix, and the literal matches
        /// that name exactly.
        /// </summary>
        public static string RevitIFCImportExportAddIn {
            get {
                return ResourceManager.GetString("RevitIFCImportExportAddIn", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RevSelNoFileCaption, using the short RevSel form in both places.
        /// </summary>
        public static string RevSelNoFileCaption {
            get {
                return ResourceManager.GetString("RevSelNoFileCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// RFICaption opens the RFI-prefixed keys; the capitalised prefix RFI is part of each
        /// literal.
        /// </summary>
        public static string RFICaption {
            get {
                return ResourceManager.GetString("RFICaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RFICatCaption, returned as stored.
        /// </summary>
        public static string RFICatCaption {
            get {
                return ResourceManager.GetString("RFICatCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// RFICovReportCaption and its Description partner below resolve two separate entries.
        /// </summary>
        public static string RFICovReportCaption {
            get {
                return ResourceManager.GetString("RFICovReportCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Description key of the RFICovReport pair.
        /// </summary>
        public static string RFICovReportDescriptionCaption {
            get {
                return ResourceManager.GetString("RFICovReportDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RFIIDCaption, with both RFI and ID capitalised as in the literal.
        /// </summary>
        public static string RFIIDCaption {
            get {
                return ResourceManager.GetString("RFIIDCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RFIInstructionsCaption, distinct from ResponseInstructionsCaption above.
        /// </summary>
        public static string RFIInstructionsCaption {
            get {
                return ResourceManager.GetString("RFIInstructionsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RfiNameCaption keeps the mixed-case Rfi prefix, unlike its neighbours; the entry
        /// must use this exact name.
        /// </summary>
        public static string RfiNameCaption {
            get {
                return ResourceManager.GetString("RfiNameCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key RFIRECENTCAPTION is all capitals in both the property and the literal, and it is
        /// looked up exactly as written.
        /// </summary>
        public static string RFIRECENTCAPTION {
            get {
                return ResourceManager.GetString("RFIRECENTCAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// The RFIReportOverdue keys come in Ack and Resp forms, each with a Description partner,
        /// four entries in total.
        /// </summary>
        public static string RFIReportOverdueAckCaption {
            get {
                return ResourceManager.GetString("RFIReportOverdueAckCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Description partner of RFIReportOverdueAckCaption, read from its own key.
        /// </summary>
        public static string RFIReportOverdueAckDescriptionCaption {
            get {
                return ResourceManager.GetString("RFIReportOverdueAckDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RFIReportOverdueRespCaption, the Resp counterpart of the Ack caption above.
        /// </summary>
        public static string RFIReportOverdueRespCaption {
            get {
                return ResourceManager.GetString("RFIReportOverdueRespCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Description partner of RFIReportOverdueRespCaption.
        /// </summary>
        public static string RFIReportOverdueRespDescriptionCaption {
            get {
                return ResourceManager.GetString("RFIReportOverdueRespDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RFIReportParamCaption; no parameter values are inserted by this getter.
        /// </summary>
        public static string RFIReportParamCaption {
            get {
                return ResourceManager.GetString("RFIReportParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RFIReportsCaption, separate from RFIsCaption and RFICaption.
        /// </summary>
        public static string RFIReportsCaption {
            get {
                return ResourceManager.GetString("RFIReportsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RFIResponseCaption, separate from RFIresponsedateCaption, which follows.
        /// </summary>
        public static string RFIResponseCaption {
            get {
                return ResourceManager.GetString("RFIResponseCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RFIresponsedateCaption is passed with its lowercase middle exactly as written, not
        /// normalised.
        /// </summary>
        public static string RFIresponsedateCaption {
            get {
                return ResourceManager.GetString("RFIresponsedateCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RFIsCaption, a plural form, read independently of RFICaption.
        /// </summary>
        public static string RFIsCaption {
            get {
                return ResourceManager.GetString("RFIsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// RFIScrnReportCaption and RFIScrnReportDescriptionCaption form another caption and
        /// description pair of separate entries.
        /// </summary>
        public static string RFIScrnReportCaption {
            get {
                return ResourceManager.GetString("RFIScrnReportCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Description key of the RFIScrnReport pair.
        /// </summary>
        public static string RFIScrnReportDescriptionCaption {
            get {
                return ResourceManager.GetString("RFIScrnReportDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// RibbonCaption and RibbonDescriptionCaption are separate entries fetched on separate
        /// reads.
        /// </summary>
        public static string RibbonCaption {
            get {
                return ResourceManager.GetString("RibbonCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RibbonDescriptionCaption, returned without modification.
        /// </summary>
        public static string RibbonDescriptionCaption {
            get {
                return ResourceManager.GetString("RibbonDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// RibbonGroupExistsCaption and RibbonTabExistsCaption are separate keys; the getter only
        /// returns text and checks for no existing group or tab itself.
        /// </summary>
        public static string RibbonGroupExistsCaption {
            get {
                return ResourceManager.GetString("RibbonGroupExistsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RibbonMenuCaption, looked up for the current resourceCulture.
        /// </summary>
        public static string RibbonMenuCaption {
            get {
                return ResourceManager.GetString("RibbonMenuCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RibbonTabCaption, distinct from RibbonTabExistsCaption.
        /// </summary>
        public static string RibbonTabCaption {
            get {
                return ResourceManager.GetString("RibbonTabCaption", resourceCulture);
            }
        }
        
        public static string RibbonTabExistsCaption {
            get {
                return ResourceManager.GetString("RibbonTabExistsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// RightCaption, RightEdgeCaption and RIGHTParamValueCaption are three separate keys; the
        /// all-capitals RIGHT in the third is kept exactly in its literal.
        /// </summary>
        public static string RightCaption {
            get {
                return ResourceManager.GetString("RightCaption", resourceCulture);
            }
        }
        
        public static string RightEdgeCaption {
            get {
                return ResourceManager.GetString("RightEdgeCaption", resourceCulture);
            }
        }
        
        public static string RIGHTParamValueCaption {
            get {
                return ResourceManager.GetString("RIGHTParamValueCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Rights keys below each resolve a single entry; RightsAdminRightsCaption repeats
        /// Rights inside its literal exactly as named.
        /// </summary>
        public static string RightsAdminRightsCaption {
            get {
                return ResourceManager.GetString("RightsAdminRightsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RightsCaption, separated from RightCaption above by one letter.
        /// </summary>
        public static string RightsCaption {
            get {
                return ResourceManager.GetString("RightsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RightsCheckinOnlyCaption, spelled Checkin in both property and key.
        /// </summary>
        public static string RightsCheckinOnlyCaption {
            get {
                return ResourceManager.GetString("RightsCheckinOnlyCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RightsCheckoutModifyCaption, fetched on every read.
        /// </summary>
        public static string RightsCheckoutModifyCaption {
            get {
                return ResourceManager.GetString("RightsCheckoutModifyCaption", resourceCulture);
            }
        }
        
        public static string RightsCreateModelCaption {
            get {
                return ResourceManager.GetString("RightsCreateModelCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RightsMarkIssueCaption; the getter grants or checks no rights and only returns text.
        /// </summary>
        public static string RightsMarkIssueCaption {
            get {
                return ResourceManager.GetString("RightsMarkIssueCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RightsReadOnlyCaption, returned as stored.
        /// </summary>
        public static string RightsReadOnlyCaption {
            get {
                return ResourceManager.GetString("RightsReadOnlyCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RightThreadedCaption, with singular Right, placed here only by alphabetical order.
        /// </summary>
        public static string RightThreadedCaption {
            get {
                return ResourceManager.GetString("RightThreadedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three Rollback warning keys, DeleteCurrent, StandaloneModel and Users, are separate
        /// entries, each fetched on its own.
        /// </summary>
        public static string RollbackDeleteCurrentWarningCaption {
            get {
                return ResourceManager.GetString("RollbackDeleteCurrentWarningCaption", resourceCulture);
            }
        }
        
        public static string RollbackStandaloneModelWarningCaption {
            get {
                return ResourceManager.GetString("RollbackStandaloneModelWarningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RollbackUsersWarningCaption, resolved with the current resourceCulture.
        /// </summary>
        public static string RollbackUsersWarningCaption {
            get {
                return ResourceManager.GetString("RollbackUsersWarningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RolledBackCaption, distinct from the Rollback keys above.
        /// </summary>
        public static string RolledBackCaption {
            get {
                return ResourceManager.GetString("RolledBackCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RollTypeIDCaption, with ID capitalised in the literal.
        /// </summary>
        public static string RollTypeIDCaption {
            get {
                return ResourceManager.GetString("RollTypeIDCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// RomanianCaption and RussianCaption further down are ordinary keys; reading them does not
        /// change resourceCulture.
        /// </summary>
        public static string RomanianCaption {
            get {
                return ResourceManager.GetString("RomanianCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// RootFaceCaption and RootOpeningCaption each have a Description partner, making four
        /// separate entries.
        /// </summary>
        public static string RootFaceCaption {
            get {
                return ResourceManager.GetString("RootFaceCaption", resourceCulture);
            }
        }
        
        public static string RootFaceDescriptionCaption {
            get {
                return ResourceManager.GetString("RootFaceDescriptionCaption", resourceCulture);
            }
        }
        
        public static string RootOpeningCaption {
            get {
                return ResourceManager.GetString("RootOpeningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Description partner of RootOpeningCaption, read from its own key.
        /// </summary>
        public static string RootOpeningDescriptionCaption {
            get {
                return ResourceManager.GetString("RootOpeningDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RootOpeningInWeldMarkCaption is separate from RootOpeningCaption even though it
        /// begins the same way.
        /// </summary>
        public static string RootOpeningInWeldMarkCaption {
            get {
                return ResourceManager.GetString("RootOpeningInWeldMarkCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RootRadiusCaption; this getter returns only text and holds no radius value.
        /// </summary>
        public static string RootRadiusCaption {
            get {
                return ResourceManager.GetString("RootRadiusCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// RotationCaption plus its X and Y variants, with a Description key for each of X and Y,
        /// make five separate entries.
        /// </summary>
        public static string RotationCaption {
            get {
                return ResourceManager.GetString("RotationCaption", resourceCulture);
            }
        }
        
        public static string RotationXCaption {
            get {
                return ResourceManager.GetString("RotationXCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Description partner of RotationXCaption.
        /// </summary>
        public static string RotationXDescriptionCaption {
            get {
                return ResourceManager.GetString("RotationXDescriptionCaption", resourceCulture);
            }
        }
        
        public static string RotationYCaption {
            get {
                return ResourceManager.GetString("RotationYCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Description partner of RotationYCaption; the X and Y entries are kept apart.
        /// </summary>
        public static string RotationYDescriptionCaption {
            get {
                return ResourceManager.GetString("RotationYDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RoundedBullnoseCaption, returned unchanged.
        /// </summary>
        public static string RoundedBullnoseCaption {
            get {
                return ResourceManager.GetString("RoundedBullnoseCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RoundHoleCaption, looked up on each access.
        /// </summary>
        public static string RoundHoleCaption {
            get {
                return ResourceManager.GetString("RoundHoleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// RowCaption, RowCountCaption and RowsGridCaption are three separate keys; no row counting
        /// is done here.
        /// </summary>
        public static string RowCaption {
            get {
                return ResourceManager.GetString("RowCaption", resourceCulture);
            }
        }
        
        public static string RowCountCaption {
            get {
                return ResourceManager.GetString("RowCountCaption", resourceCulture);
            }
        }
        
        public static string RowsGridCaption {
            get {
                return ResourceManager.GetString("RowsGridCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RowswithSystemFlagNotbeDeleted has no Caption suffix and keeps its exact spelling
        /// and casing in the literal.
        /// </summary>
        public static string RowswithSystemFlagNotbeDeleted {
            get {
                return ResourceManager.GetString("RowswithSystemFlagNotbeDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RunningCommandCaption, fetched for the current resourceCulture.
        /// </summary>
        public static string RunningCommandCaption {
            get {
                return ResourceManager.GetString("RunningCommandCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key RussianCaption; like RomanianCaption, reading it does not alter the culture used for
        /// any lookup.
        /// </summary>
        public static string RussianCaption {
            get {
                return ResourceManager.GetString("RussianCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SaturdayCaption is a stored resource entry; it is not taken from the culture's
        /// built-in day names.
        /// </summary>
        public static string SaturdayCaption {
            get {
                return ResourceManager.GetString("SaturdayCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// SaveCaption starts the Save keys, each its own entry; SectionManagerSaveCaption further
        /// down is separate.
        /// </summary>
        public static string SaveCaption {
            get {
                return ResourceManager.GetString("SaveCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// SaveChangeCaption, SaveChangesCaption and SaveChangesbeforeCaption differ only slightly
        /// in name but resolve three separate entries.
        /// </summary>
        public static string SaveChangeCaption {
            get {
                return ResourceManager.GetString("SaveChangeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SaveChangesbeforeCaption, with lowercase before kept in the literal.
        /// </summary>
        public static string SaveChangesbeforeCaption {
            get {
                return ResourceManager.GetString("SaveChangesbeforeCaption", resourceCulture);
            }
        }
        
        public static string SaveChangesCaption {
            get {
                return ResourceManager.GetString("SaveChangesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// SaveChangesMessageBoxCaption and SaveChangesMessageBoxTitle are separate keys; the
        /// second lacks a Caption suffix in both name and literal.
        /// </summary>
        public static string SaveChangesMessageBoxCaption {
            get {
                return ResourceManager.GetString("SaveChangesMessageBoxCaption", resourceCulture);
            }
        }
        
        public static string SaveChangesMessageBoxTitle {
            get {
                return ResourceManager.GetString("SaveChangesMessageBoxTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SaveChangesTitleCaption, separate again from SaveChangesMessageBoxTitle.
        /// </summary>
        public static string SaveChangesTitleCaption {
            get {
                return ResourceManager.GetString("SaveChangesTitleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SaveDocumentFileDialog has no Caption suffix; the getter returns text only and opens
        /// no dialog.
        /// </summary>
        public static string SaveDocumentFileDialog {
            get {
                return ResourceManager.GetString("SaveDocumentFileDialog", resourceCulture);
            }
        }
        
        /// <summary>
        /// SaveDrawingsAndCamFilesMessageCaption and SaveDrawingsMessageCaption are separate
        /// entries; reading one never yields the other.
        /// </summary>
        public static string SaveDrawingsAndCamFilesMessageCaption {
            get {
                return ResourceManager.GetString("SaveDrawingsAndCamFilesMessageCaption", resourceCulture);
            }
        }
        
        public static string SaveDrawingsMessageCaption {
            get {
                return ResourceManager.GetString("SaveDrawingsMessageCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SaveDrawingsTitleCaption, looked up afresh on each read.
        /// </summary>
        public static string SaveDrawingsTitleCaption {
            get {
                return ResourceManager.GetString("SaveDrawingsTitleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SaveGlobalParCaption, using the short Par form as written.
        /// </summary>
        public static string SaveGlobalParCaption {
            get {
                return ResourceManager.GetString("SaveGlobalParCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SaveHTMLCaption, with HTML in capitals in the literal.
        /// </summary>
        public static string SaveHTMLCaption {
            get {
                return ResourceManager.GetString("SaveHTMLCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// SaveLookupValuesCaption and SaveLookupValuesClosingCaption are separate entries fetched
        /// on separate reads.
        /// </summary>
        public static string SaveLookupValuesCaption {
            get {
                return ResourceManager.GetString("SaveLookupValuesCaption", resourceCulture);
            }
        }
        
        public static string SaveLookupValuesClosingCaption {
            get {
                return ResourceManager.GetString("SaveLookupValuesClosingCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SaveReportAsPDFCaption; reading it writes no file.
        /// </summary>
        public static string SaveReportAsPDFCaption {
            get {
                return ResourceManager.GetString("SaveReportAsPDFCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SaveRFICaption, distinct from the RFI-prefixed keys above.
        /// </summary>
        public static string SaveRFICaption {
            get {
                return ResourceManager.GetString("SaveRFICaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SaveServerConnectionDetailsCaption; the result is text only, and no connection
        /// details pass through this getter.
        /// </summary>
        public static string SaveServerConnectionDetailsCaption {
            get {
                return ResourceManager.GetString("SaveServerConnectionDetailsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SaveTransmittalCaption, separate from the ReportTransmittal keys.
        /// </summary>
        public static string SaveTransmittalCaption {
            get {
                return ResourceManager.GetString("SaveTransmittalCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// SavingCaption and SavingStruWalkerCaption are two separate entries.
        /// </summary>
        public static string SavingCaption {
            get {
                return ResourceManager.GetString("SavingCaption", resourceCulture);
            }
        }
        
        public static string SavingStruWalkerCaption {
            get {
                return ResourceManager.GetString("SavingStruWalkerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SAWCaption, all capitals, passed exactly as written.
        /// </summary>
        public static string SAWCaption {
            get {
                return ResourceManager.GetString("SAWCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key ScaleCaption; no scale value is computed here.
        /// </summary>
        public static string ScaleCaption {
            get {
                return ResourceManager.GetString("ScaleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The backup keys mix the ScheduleBackup and ScheduledBackup forms; each literal must
        /// match its entry exactly, with or without the d.
        /// </summary>
        public static string ScheduleBackupAbortCaption {
            get {
                return ResourceManager.GetString("ScheduleBackupAbortCaption", resourceCulture);
            }
        }
        
        public static string ScheduleBackupResumeCaption {
            get {
                return ResourceManager.GetString("ScheduleBackupResumeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// ScheduledBackupPauseCaption and ScheduledBackupPausedCaption differ by one letter and
        /// are distinct keys.
        /// </summary>
        public static string ScheduledBackupPauseCaption {
            get {
                return ResourceManager.GetString("ScheduledBackupPauseCaption", resourceCulture);
            }
        }
        
        public static string ScheduledBackupPausedCaption {
            get {
                return ResourceManager.GetString("ScheduledBackupPausedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key ScheduledBackupRunningCaption, fetched afresh on each access.
        /// </summary>
        public static string ScheduledBackupRunningCaption {
            get {
                return ResourceManager.GetString("ScheduledBackupRunningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// ScribeCaption and its Group and Text properties-form keys are three separate entries.
        /// </summary>
        public static string ScribeCaption {
            get {
                return ResourceManager.GetString("ScribeCaption", resourceCulture);
            }
        }
        
        public static string ScribeGroupPropertiesFormCaption {
            get {
                return ResourceManager.GetString("ScribeGroupPropertiesFormCaption", resourceCulture);
            }
        }
        
        public static string ScribeTextPropertiesFormCaption {
            get {
                return ResourceManager.GetString("ScribeTextPropertiesFormCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Scribingline keys mix casing, Linelength and Spacelength against MinLength; each
        /// literal is passed exactly as written.
        /// </summary>
        public static string ScribinglineLinelengthCaption {
            get {
                return ResourceManager.GetString("ScribinglineLinelengthCaption", resourceCulture);
            }
        }
        
        public static string ScribinglineMinLengthCaption {
            get {
                return ResourceManager.GetString("ScribinglineMinLengthCaption", resourceCulture);
            }
        }
        
        public static string ScribinglineSpacelengthCaption {
            get {
                return ResourceManager.GetString("ScribinglineSpacelengthCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SDNFImportExportAddIn, like RevitIFCImportExportAddIn, carries no Caption suffix in
        /// name or literal.
        /// </summary>
        public static string SDNFImportExportAddIn {
            get {
                return ResourceManager.GetString("SDNFImportExportAddIn", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SDSTwoXmlFileCaption, spelled with Two and Xml as written.
        /// </summary>
        public static string SDSTwoXmlFileCaption {
            get {
                return ResourceManager.GetString("SDSTwoXmlFileCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SeamCaption, looked up for the current resourceCulture.
        /// </summary>
        public static string SeamCaption {
            get {
                return ResourceManager.GetString("SeamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// SearchCommandsCaption and SearchDescriptionCaption are separate keys from the SearchDoc
        /// set that follows.
        /// </summary>
        public static string SearchCommandsCaption {
            get {
                return ResourceManager.GetString("SearchCommandsCaption", resourceCulture);
            }
        }
        
        public static string SearchDescriptionCaption {
            get {
                return ResourceManager.GetString("SearchDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The SearchDoc keys, Cat, DisList, Int, RevCode, Status, TransReason and Type, are seven
        /// separate entries, each fetched only on its own read.
        /// </summary>
        public static string SearchDocCatCaption {
            get {
                return ResourceManager.GetString("SearchDocCatCaption", resourceCulture);
            }
        }
        
        public static string SearchDocDisListCaption {
            get {
                return ResourceManager.GetString("SearchDocDisListCaption", resourceCulture);
            }
        }
        
        public static string SearchDocIntCaption {
            get {
                return ResourceManager.GetString("SearchDocIntCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SearchDocRevCodeCaption, separate from RevisionCodeCaption.
        /// </summary>
        public static string SearchDocRevCodeCaption {
            get {
                return ResourceManager.GetString("SearchDocRevCodeCaption", resourceCulture);
            }
        }
        
        public static string SearchDocStatusCaption {
            get {
                return ResourceManager.GetString("SearchDocStatusCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SearchDocTransReasonCaption, separate from ReportTransReasonCaption.
        /// </summary>
        public static string SearchDocTransReasonCaption {
            get {
                return ResourceManager.GetString("SearchDocTransReasonCaption", resourceCulture);
            }
        }
        
        public static string SearchDocTypeCaption {
            get {
                return ResourceManager.GetString("SearchDocTypeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SearchFormProgress has no Caption suffix; the getter reports no progress itself and
        /// only returns the entry.
        /// </summary>
        public static string SearchFormProgress {
            get {
                return ResourceManager.GetString("SearchFormProgress", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SearchForShapesCaption, returned as stored.
        /// </summary>
        public static string SearchForShapesCaption {
            get {
                return ResourceManager.GetString("SearchForShapesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SearchServerCaption; no server is contacted by this getter, and only the resource
        /// lookup runs.
        /// </summary>
        public static string SearchServerCaption {
            get {
                return ResourceManager.GetString("SearchServerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// SecManagerCaption uses the short Sec form and is a different key from
        /// SectionManagerCaption below.
        /// </summary>
        public static string SecManagerCaption {
            get {
                return ResourceManager.GetString("SecManagerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SecondCaption, returned as stored.
        /// </summary>
        public static string SecondCaption {
            get {
                return ResourceManager.GetString("SecondCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SecRemCaption, with the short form kept as written.
        /// </summary>
        public static string SecRemCaption {
            get {
                return ResourceManager.GetString("SecRemCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SectionCATLineCaption, with CAT in capitals in the literal.
        /// </summary>
        public static string SectionCATLineCaption {
            get {
                return ResourceManager.GetString("SectionCATLineCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// SectionDoesnotExist and SectionGroupDoesnotExist carry no Caption suffix;
        /// SectionGroupNotExistCaption further down is a third, separate key.
        /// </summary>
        public static string SectionDoesnotExist {
            get {
                return ResourceManager.GetString("SectionDoesnotExist", resourceCulture);
            }
        }
        
        public static string SectionGroupDoesnotExist {
            get {
                return ResourceManager.GetString("SectionGroupDoesnotExist", resourceCulture);
            }
        }
        
        /// <summary>
        /// SectionGroupIDCaption and SectionGroupNameCaption are separate entries fetched on
        /// separate reads.
        /// </summary>
        public static string SectionGroupIDCaption {
            get {
                return ResourceManager.GetString("SectionGroupIDCaption", resourceCulture);
            }
        }
        
        public static string SectionGroupNameCaption {
            get {
                return ResourceManager.GetString("SectionGroupNameCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SectionGroupNotExistCaption, distinct from SectionGroupDoesnotExist above.
        /// </summary>
        public static string SectionGroupNotExistCaption {
            get {
                return ResourceManager.GetString("SectionGroupNotExistCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SectionIDCaption, looked up on every access.
        /// </summary>
        public static string SectionIDCaption {
            get {
                return ResourceManager.GetString("SectionIDCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SectioningCaption, a different entry from the Section keys around it.
        /// </summary>
        public static string SectioningCaption {
            get {
                return ResourceManager.GetString("SectioningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The SectionManager keys that follow are each independent; the shared prefix plays no
        /// role in the lookup.
        /// </summary>
        public static string SectionManagerBatchUpdateCaption {
            get {
                return ResourceManager.GetString("SectionManagerBatchUpdateCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SectionManagerCaption, separate from SecManagerCaption above.
        /// </summary>
        public static string SectionManagerCaption {
            get {
                return ResourceManager.GetString("SectionManagerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// SectionManagerCatFileFilterCaption, SectionManagerCatxFileFilterCaption and
        /// SectionManagerFileFilterCaption are three separate keys; the getter returns the stored
        /// text and builds no filter from it.
        /// </summary>
        public static string SectionManagerCatFileFilterCaption {
            get {
                return ResourceManager.GetString("SectionManagerCatFileFilterCaption", resourceCulture);
            }
        }
        
        public static string SectionManagerCatxFileFilterCaption {
            get {
                return ResourceManager.GetString("SectionManagerCatxFileFilterCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SectionManagerClosingCaption, fetched for the current resourceCulture.
        /// </summary>
        public static string SectionManagerClosingCaption {
            get {
                return ResourceManager.GetString("SectionManagerClosingCaption", resourceCulture);
            }
        }
        
        public static string SectionManagerCopyingSectionsCaption {
            get {
                return ResourceManager.GetString("SectionManagerCopyingSectionsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SectionManagerDeleteRowCheckCaption; reading it checks or deletes no rows.
        /// </summary>
        public static string SectionManagerDeleteRowCheckCaption {
            get {
                return ResourceManager.GetString("SectionManagerDeleteRowCheckCaption", resourceCulture);
            }
        }
        
        public static string SectionManagerExportingCatalogueCaption {
            get {
                return ResourceManager.GetString("SectionManagerExportingCatalogueCaption", resourceCulture);
            }
        }
        
        public static string SectionManagerFileFilterCaption {
            get {
                return ResourceManager.GetString("SectionManagerFileFilterCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// SectionManagerGlobalCaption and SectionManagerGlobalTitleCaption are separate entries.
        /// </summary>
        public static string SectionManagerGlobalCaption {
            get {
                return ResourceManager.GetString("SectionManagerGlobalCaption", resourceCulture);
            }
        }
        
        public static string SectionManagerGlobalTitleCaption {
            get {
                return ResourceManager.GetString("SectionManagerGlobalTitleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The SectionManagerImportError keys, from DuplicatesWithDifferentParameters to
        /// ViewErrors, are ten separate entries; this class maps no import result to a key, and
        /// each property only returns its own entry.
        /// </summary>
        public static string SectionManagerImportErrorDuplicatesWithDifferentParametersCaption {
            get {
                return ResourceManager.GetString("SectionManagerImportErrorDuplicatesWithDifferentParametersCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SectionManagerImportErrorDuplicatesWithSameParametersCaption, separate from the
        /// DifferentParameters key above.
        /// </summary>
        public static string SectionManagerImportErrorDuplicatesWithSameParametersCaption {
            get {
                return ResourceManager.GetString("SectionManagerImportErrorDuplicatesWithSameParametersCaption", resourceCulture);
            }
        }
        
        public static string SectionManagerImportErrorInvalidParameterValuesCaption {
            get {
                return ResourceManager.GetString("SectionManagerImportErrorInvalidParameterValuesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SectionManagerImportErrorNoneCaption is an ordinary entry; its value is whatever the
        /// resources hold for it.
        /// </summary>
        public static string SectionManagerImportErrorNoneCaption {
            get {
                return ResourceManager.GetString("SectionManagerImportErrorNoneCaption", resourceCulture);
            }
        }
        
        public static string SectionManagerImportErrorResultsCaption {
            get {
                return ResourceManager.GetString("SectionManagerImportErrorResultsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SectionManagerImportErrorSectionNameLengthTooLongCaption; this getter checks no
        /// length limit.
        /// </summary>
        public static string SectionManagerImportErrorSectionNameLengthTooLongCaption {
            get {
                return ResourceManager.GetString("SectionManagerImportErrorSectionNameLengthTooLongCaption", resourceCulture);
            }
        }
        
        public static string SectionManagerImportErrorSectionUnderDefaultSectionGroupCaption {
            get {
                return ResourceManager.GetString("SectionManagerImportErrorSectionUnderDefaultSectionGroupCaption", resourceCulture);
            }
        }
        
        public static string SectionManagerImportErrorShapeParameterMismatchCaption {
            get {
                return ResourceManager.GetString("SectionManagerImportErrorShapeParameterMismatchCaption", resourceCulture);
            }
        }
        
        public static string SectionManagerImportErrorUnknownShapeCaption {
            get {
                return ResourceManager.GetString("SectionManagerImportErrorUnknownShapeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SectionManagerImportErrorViewErrorsCaption, the last of the ImportError entries.
        /// </summary>
        public static string SectionManagerImportErrorViewErrorsCaption {
            get {
                return ResourceManager.GetString("SectionManagerImportErrorViewErrorsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// SectionManagerImportingCatalogueCaption and SectionManagerImportingShapesCaption are
        /// separate entries; reading them imports nothing.
        /// </summary>
        public static string SectionManagerImportingCatalogueCaption {
            get {
                return ResourceManager.GetString("SectionManagerImportingCatalogueCaption", resourceCulture);
            }
        }
        
        public static string SectionManagerImportingShapesCaption {
            get {
                return ResourceManager.GetString("SectionManagerImportingShapesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SectionManagerLoadingCaption, fetched afresh on each access.
        /// </summary>
        public static string SectionManagerLoadingCaption {
            get {
                return ResourceManager.GetString("SectionManagerLoadingCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SectionManagerMacroGeneratedSectionsCaption, returned as stored.
        /// </summary>
        public static string SectionManagerMacroGeneratedSectionsCaption {
            get {
                return ResourceManager.GetString("SectionManagerMacroGeneratedSectionsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// SectionManagerNoShapeHelpViewerFile and its Caption-suffixed counterpart are two
        /// separate keys; the getter checks for no file.
        /// </summary>
        public static string SectionManagerNoShapeHelpViewerFile {
            get {
                return ResourceManager.GetString("SectionManagerNoShapeHelpViewerFile", resourceCulture);
            }
        }
        
        public static string SectionManagerNoShapeHelpViewerFileCaption {
            get {
                return ResourceManager.GetString("SectionManagerNoShapeHelpViewerFileCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SectionManagerPatchInProgressCaption; no patch state is read here.
        /// </summary>
        public static string SectionManagerPatchInProgressCaption {
            get {
                return ResourceManager.GetString("SectionManagerPatchInProgressCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SectionManagerPickerTitleCaption, resolved with the current resourceCulture.
        /// </summary>
        public static string SectionManagerPickerTitleCaption {
            get {
                return ResourceManager.GetString("SectionManagerPickerTitleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SectionManagerRegionsCaption, returned unchanged.
        /// </summary>
        public static string SectionManagerRegionsCaption {
            get {
                return ResourceManager.GetString("SectionManagerRegionsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SectionManagerRemoveEditedStatusOnChildrenCaption; reading it changes no edited
        /// status.
        /// </summary>
        public static string SectionManagerRemoveEditedStatusOnChildrenCaption {
            get {
                return ResourceManager.GetString("SectionManagerRemoveEditedStatusOnChildrenCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// SectionManagerSaveCaption and SectionManagerSaveCheck, the latter without a Caption
        /// suffix, are separate entries.
        /// </summary>
        public static string SectionManagerSaveCaption {
            get {
                return ResourceManager.GetString("SectionManagerSaveCaption", resourceCulture);
            }
        }
        
        public static string SectionManagerSaveCheck {
            get {
                return ResourceManager.GetString("SectionManagerSaveCheck", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key SectionManagerSearchSectionsCaption is the last getter here and is read like all the
        /// others, with the shared resourceCulture at call time.
        /// </summary>
        public static string SectionManagerSearchSectionsCaption {
            get {
                return ResourceManager.GetString("SectionManagerSearchSectionsCaption", resourceCulture);
            }
        }
    }
}
