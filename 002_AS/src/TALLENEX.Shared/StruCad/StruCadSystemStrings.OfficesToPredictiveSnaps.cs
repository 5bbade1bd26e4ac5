/*
 * Exposes a run of localized text entries as static read-only string properties. Each one looks up
 * a single named entry through the class's shared ResourceManager, using the class-wide
 * resourceCulture value. Nothing is stored here, so every read is a fresh lookup that reflects the
 * resource data and the resourceCulture in effect at that moment. The properties share only those
 * two members, depend on no other property and need no call order. They run in alphabetical order
 * of name, ignoring case, from OfficesCaption to PredictiveSnapsCaption.
 */
namespace TALLENEX.Shared.StruCad;

public partial class StruCadSystemStrings
{
	/// <summary>
	/// The property is expression-bodied, so GetString runs on every access rather than once.
	/// Reading OfficesCaption twice performs two lookups, and if resourceCulture changes between
	/// them, the second read returns text for the new culture. Code that reads a caption inside a
	/// loop pays for one lookup per pass.
	/// </summary>
	public static string OfficesCaption => ResourceManager.GetString("OfficesCaption", resourceCulture);

	/// <summary>
	/// The key is a string literal rather than nameof, so renaming this property leaves the key
	/// "ointNumberCaption" as it is, and editing the literal alone points the property at a
	/// different entry. Throughout this part the literal is spelled exactly like the property name,
	/// including the lower-case leading letter here.
	/// </summary>
	public static string ointNumberCaption => ResourceManager.GetString("ointNumberCaption", resourceCulture);

	/// <summary>
	/// Sorting ignores case, so OKCaption follows ointNumberCaption because "oi" comes before "ok".
	/// A new member belongs at the place its name takes under that same comparison.
	/// </summary>
	public static string OKCaption => ResourceManager.GetString("OKCaption", resourceCulture);

	/// <summary>
	/// These three members read three separate keys. The code attaches no number, period or
	/// comparison to them, so whatever age each one names exists only in the resource text.
	/// </summary>
	public static string OlderThanOneMonthCaption => ResourceManager.GetString("OlderThanOneMonthCaption", resourceCulture);

	public static string OlderThanOneWeekCaption => ResourceManager.GetString("OlderThanOneWeekCaption", resourceCulture);

	public static string OlderThanTwoDaysCaption => ResourceManager.GetString("OlderThanTwoDaysCaption", resourceCulture);

	/// <summary>
	/// No null check, default or fallback is applied to the GetString result. Whatever the lookup
	/// yields for a key absent from the resource data reaches the caller unchanged.
	/// </summary>
	public static string OnCaption => ResourceManager.GetString("OnCaption", resourceCulture);

	public static string OnChangeCaption => ResourceManager.GetString("OnChangeCaption", resourceCulture);

	/// <summary>
	/// The lower-case first letter is part of both the name and the literal key. It sorts between
	/// OnChangeCaption and OneValidContactRequiredCaption only because the ordering ignores case.
	/// </summary>
	public static string oneDocuUpdateCaption => ResourceManager.GetString("oneDocuUpdateCaption", resourceCulture);

	public static string OneValidContactRequiredCaption => ResourceManager.GetString("OneValidContactRequiredCaption", resourceCulture);

	public static string OneValImportDocCaption => ResourceManager.GetString("OneValImportDocCaption", resourceCulture);

	public static string OnExpireCaption => ResourceManager.GetString("OnExpireCaption", resourceCulture);

	public static string OnIntervalCaption => ResourceManager.GetString("OnIntervalCaption", resourceCulture);

	public static string OnlyAdminDelConCaption => ResourceManager.GetString("OnlyAdminDelConCaption", resourceCulture);

	public static string OnlyAssemblyNumberCaption => ResourceManager.GetString("OnlyAssemblyNumberCaption", resourceCulture);

	/// <summary>
	/// The key keeps the mixed casing of the property name, "Onlycopyfile", so the resource entry
	/// is looked up under that exact spelling.
	/// </summary>
	public static string OnlycopyfileCaption => ResourceManager.GetString("OnlycopyfileCaption", resourceCulture);

	public static string OnlyMainPartNumberCaption => ResourceManager.GetString("OnlyMainPartNumberCaption", resourceCulture);

	public static string OnlyPlotSPFCaption => ResourceManager.GetString("OnlyPlotSPFCaption", resourceCulture);

	public static string OnlySecondaryPartNumbersCaption => ResourceManager.GetString("OnlySecondaryPartNumbersCaption", resourceCulture);

	public static string OnRegionCaption => ResourceManager.GetString("OnRegionCaption", resourceCulture);

	public static string OnRequestCaption => ResourceManager.GetString("OnRequestCaption", resourceCulture);

	public static string OnStartupCaption => ResourceManager.GetString("OnStartupCaption", resourceCulture);

	public static string OnStopCaption => ResourceManager.GetString("OnStopCaption", resourceCulture);

	public static string OpenCadAutoOnModelCreateCaption => ResourceManager.GetString("OpenCadAutoOnModelCreateCaption", resourceCulture);

	public static string OpenCascadeDisclaimerCaption => ResourceManager.GetString("OpenCascadeDisclaimerCaption", resourceCulture);

	public static string OpenCascadeProgressCaption => ResourceManager.GetString("OpenCascadeProgressCaption", resourceCulture);

	/// <summary>
	/// The six members beginning with OpenGL share only a name prefix. Each one performs its own
	/// independent lookup, and none is derived from or combined with another.
	/// </summary>
	public static string OpenGLCaption => ResourceManager.GetString("OpenGLCaption", resourceCulture);

	public static string OpenGLExtensionsCaption => ResourceManager.GetString("OpenGLExtensionsCaption", resourceCulture);

	public static string OpenGLRendererCaption => ResourceManager.GetString("OpenGLRendererCaption", resourceCulture);

	public static string OpenGLSafeModeCaption => ResourceManager.GetString("OpenGLSafeModeCaption", resourceCulture);

	public static string OpenGLVendorCaption => ResourceManager.GetString("OpenGLVendorCaption", resourceCulture);

	public static string OpenGLVersionCaption => ResourceManager.GetString("OpenGLVersionCaption", resourceCulture);

	public static string OpeningTooLargeCaption => ResourceManager.GetString("OpeningTooLargeCaption", resourceCulture);

	public static string OpenModelQuestionCaption => ResourceManager.GetString("OpenModelQuestionCaption", resourceCulture);

	public static string OpenMultipleDrawingsCaption => ResourceManager.GetString("OpenMultipleDrawingsCaption", resourceCulture);

	public static string OpenPDFFilesCaption => ResourceManager.GetString("OpenPDFFilesCaption", resourceCulture);

	public static string OpenReportFilesCaption => ResourceManager.GetString("OpenReportFilesCaption", resourceCulture);

	public static string OpenTabsCaption => ResourceManager.GetString("OpenTabsCaption", resourceCulture);

	public static string OperationRemoteModelWarningCaption => ResourceManager.GetString("OperationRemoteModelWarningCaption", resourceCulture);

	/// <summary>
	/// This member and OPERATORParamCaption form a Help and Param pair. The same pattern recurs for
	/// PLATEXT, PLTAREA, PLTMARK, PLTPREF and PLTWGT, six pairs in all. The two keys of a pair are
	/// separate entries, so adding or renaming one side does not touch the other.
	/// </summary>
	public static string OPERATORHelpCaption => ResourceManager.GetString("OPERATORHelpCaption", resourceCulture);

	public static string OPERATORParamCaption => ResourceManager.GetString("OPERATORParamCaption", resourceCulture);

	public static string OptionCaption => ResourceManager.GetString("OptionCaption", resourceCulture);

	/// <summary>
	/// The OptionGroup members come as a caption paired with a description caption. Some pairs put
	/// Category in both names and some only in the first, so the keys must be copied exactly rather
	/// than built from a pattern. A new group needs both of its keys present in the resource data.
	/// </summary>
	public static string OptionGroupDocManCaption => ResourceManager.GetString("OptionGroupDocManCaption", resourceCulture);

	public static string OptionGroupDocManDescriptionCaption => ResourceManager.GetString("OptionGroupDocManDescriptionCaption", resourceCulture);

	public static string OptionGroupEnvironmentCategoryCaption => ResourceManager.GetString("OptionGroupEnvironmentCategoryCaption", resourceCulture);

	public static string OptionGroupEnvironmentCategoryDescriptionCaption => ResourceManager.GetString("OptionGroupEnvironmentCategoryDescriptionCaption", resourceCulture);

	public static string OptionGroupLicensingCategoryCaption => ResourceManager.GetString("OptionGroupLicensingCategoryCaption", resourceCulture);

	public static string OptionGroupLicensingDescriptionCaption => ResourceManager.GetString("OptionGroupLicensingDescriptionCaption", resourceCulture);

	public static string OptionGroupMacroCategoryCaption => ResourceManager.GetString("OptionGroupMacroCategoryCaption", resourceCulture);

	public static string OptionGroupMacroDescriptionCaption => ResourceManager.GetString("OptionGroupMacroDescriptionCaption", resourceCulture);

	public static string OptionGroupMiscCategoryCaption => ResourceManager.GetString("OptionGroupMiscCategoryCaption", resourceCulture);

	public static string OptionGroupMiscDescriptionCaption => ResourceManager.GetString("OptionGroupMiscDescriptionCaption", resourceCulture);

	public static string OptionGroupModelBrowserCategoryCaption => ResourceManager.GetString("OptionGroupModelBrowserCategoryCaption", resourceCulture);

	public static string OptionGroupModelBrowserCategoryDescriptionCaption => ResourceManager.GetString("OptionGroupModelBrowserCategoryDescriptionCaption", resourceCulture);

	public static string OptionGroupShareCategoryCaption => ResourceManager.GetString("OptionGroupShareCategoryCaption", resourceCulture);

	public static string OptionGroupShareDescriptionCaption => ResourceManager.GetString("OptionGroupShareDescriptionCaption", resourceCulture);

	/// <summary>
	/// The StruWalker groups sort as CadExportDefaults, Defaults, WorkspaceExportDefaults because
	/// "c" &lt; "d" &lt; "w" after the shared prefix. Each group's description follows its caption,
	/// since the longer name extends the shorter one.
	/// </summary>
	public static string OptionGroupStruWalkerCadExportDefaultsCaption => ResourceManager.GetString("OptionGroupStruWalkerCadExportDefaultsCaption", resourceCulture);

	public static string OptionGroupStruWalkerCadExportDefaultsDescriptionCaption => ResourceManager.GetString("OptionGroupStruWalkerCadExportDefaultsDescriptionCaption", resourceCulture);

	public static string OptionGroupStruWalkerDefaultsCaption => ResourceManager.GetString("OptionGroupStruWalkerDefaultsCaption", resourceCulture);

	public static string OptionGroupStruWalkerDefaultsDescriptionCaption => ResourceManager.GetString("OptionGroupStruWalkerDefaultsDescriptionCaption", resourceCulture);

	public static string OptionGroupStruWalkerWorkspaceExportDefaultsCaption => ResourceManager.GetString("OptionGroupStruWalkerWorkspaceExportDefaultsCaption", resourceCulture);

	public static string OptionGroupStruWalkerWorkspaceExportDefaultsDescriptionCaption => ResourceManager.GetString("OptionGroupStruWalkerWorkspaceExportDefaultsDescriptionCaption", resourceCulture);

	/// <summary>
	/// Like every other member, this one returns only text and carries no behavior. Any restart or
	/// other action tied to an option lives in the code that reads the string, not here.
	/// </summary>
	public static string OptionRestartRequiredCaption => ResourceManager.GetString("OptionRestartRequiredCaption", resourceCulture);

	public static string OptionsColourHeaderCaption => ResourceManager.GetString("OptionsColourHeaderCaption", resourceCulture);

	public static string OptionsGeneralHeaderCaption => ResourceManager.GetString("OptionsGeneralHeaderCaption", resourceCulture);

	public static string OrCaption => ResourceManager.GetString("OrCaption", resourceCulture);

	public static string OrderIdentificationCaption => ResourceManager.GetString("OrderIdentificationCaption", resourceCulture);

	public static string OrderQuantityCaption => ResourceManager.GetString("OrderQuantityCaption", resourceCulture);

	public static string OriginalPartAssemblyNumbersCaption => ResourceManager.GetString("OriginalPartAssemblyNumbersCaption", resourceCulture);

	public static string OtherAvailableUsersCaption => ResourceManager.GetString("OtherAvailableUsersCaption", resourceCulture);

	public static string OtherKnownCaption => ResourceManager.GetString("OtherKnownCaption", resourceCulture);

	public static string OthersCentrelineLengthCaption => ResourceManager.GetString("OthersCentrelineLengthCaption", resourceCulture);

	/// <summary>
	/// This name does not end in Caption, yet it reads its key the same way as the rest. It sorts
	/// by its full name, between OthersCentrelineLengthCaption and OutOfDateCaption.
	/// </summary>
	public static string OutlookProfileName => ResourceManager.GetString("OutlookProfileName", resourceCulture);

	public static string OutOfDateCaption => ResourceManager.GetString("OutOfDateCaption", resourceCulture);

	public static string OutputFolderCaption => ResourceManager.GetString("OutputFolderCaption", resourceCulture);

	public static string OutputTypeCaption => ResourceManager.GetString("OutputTypeCaption", resourceCulture);

	/// <summary>
	/// The upper-case prefix sorts with the other "Out" names because case is ignored. "OUTS"
	/// therefore comes after "OutputType", since "p" precedes "s".
	/// </summary>
	public static string OUTSIDEParamValueCaption => ResourceManager.GetString("OUTSIDEParamValueCaption", resourceCulture);

	public static string OverallLengthCaption => ResourceManager.GetString("OverallLengthCaption", resourceCulture);

	public static string OverdueTransmittalAckCaption => ResourceManager.GetString("OverdueTransmittalAckCaption", resourceCulture);

	public static string OverdueTransmittalResponseCaption => ResourceManager.GetString("OverdueTransmittalResponseCaption", resourceCulture);

	public static string OverviewCaption => ResourceManager.GetString("OverviewCaption", resourceCulture);

	public static string OverwriteExistingCaption => ResourceManager.GetString("OverwriteExistingCaption", resourceCulture);

	/// <summary>
	/// OverwriteExistingCaption precedes OverwriteExistingChartCaption because the next letters
	/// compare as "a" against "h". The two are separate keys whose texts can differ freely.
	/// </summary>
	public static string OverwriteExistingChartCaption => ResourceManager.GetString("OverwriteExistingChartCaption", resourceCulture);

	public static string OverwriteFileCaption => ResourceManager.GetString("OverwriteFileCaption", resourceCulture);

	public static string OverwriteMachineListCaption => ResourceManager.GetString("OverwriteMachineListCaption", resourceCulture);

	public static string OverwriteParFileCaption => ResourceManager.GetString("OverwriteParFileCaption", resourceCulture);

	public static string OverwritePromptCaption => ResourceManager.GetString("OverwritePromptCaption", resourceCulture);

	public static string OwnerCaption => ResourceManager.GetString("OwnerCaption", resourceCulture);

	public static string OwnershipCaption => ResourceManager.GetString("OwnershipCaption", resourceCulture);

	public static string PackagingFileProgressCaption => ResourceManager.GetString("PackagingFileProgressCaption", resourceCulture);

	public static string PageCaption => ResourceManager.GetString("PageCaption", resourceCulture);

	public static string PageDisplayUnitsCaption => ResourceManager.GetString("PageDisplayUnitsCaption", resourceCulture);

	public static string PaintFinishCaption => ResourceManager.GetString("PaintFinishCaption", resourceCulture);

	public static string ParameterAdditionalCaption => ResourceManager.GetString("ParameterAdditionalCaption", resourceCulture);

	public static string ParameterCaption => ResourceManager.GetString("ParameterCaption", resourceCulture);

	public static string ParametersCaption => ResourceManager.GetString("ParametersCaption", resourceCulture);

	/// <summary>
	/// The text is returned exactly as stored, with no formatting step. If the entry holds
	/// composite format items, the caller must fill them, for example with string.Format, before
	/// showing it.
	/// </summary>
	public static string ParamWithParamCaption => ResourceManager.GetString("ParamWithParamCaption", resourceCulture);

	public static string ParentMarkCaption => ResourceManager.GetString("ParentMarkCaption", resourceCulture);

	public static string ParentMarkNumberCaption => ResourceManager.GetString("ParentMarkNumberCaption", resourceCulture);

	/// <summary>
	/// The three ParFile members sort as Location, NotFound, Files because "l" &lt; "n" &lt; "s"
	/// follows the shared "ParFile" prefix. All three sort after ParentMark names because "pare"
	/// precedes "parf".
	/// </summary>
	public static string ParFileLocationCaption => ResourceManager.GetString("ParFileLocationCaption", resourceCulture);

	public static string ParFileNotFoundCaption => ResourceManager.GetString("ParFileNotFoundCaption", resourceCulture);

	public static string ParFilesCaption => ResourceManager.GetString("ParFilesCaption", resourceCulture);

	public static string ParsingDocsCaption => ResourceManager.GetString("ParsingDocsCaption", resourceCulture);

	public static string ParsingDocsPlsWaitCaption => ResourceManager.GetString("ParsingDocsPlsWaitCaption", resourceCulture);

	public static string ParsingVRMLFileCaption => ResourceManager.GetString("ParsingVRMLFileCaption", resourceCulture);

	public static string PartAndAssemblyNumberCaption => ResourceManager.GetString("PartAndAssemblyNumberCaption", resourceCulture);

	public static string PartialPenetrationBevelGroovePlusFilletCaption => ResourceManager.GetString("PartialPenetrationBevelGroovePlusFilletCaption", resourceCulture);

	public static string PartialPenetrationSquareGroovePlusFilletCaption => ResourceManager.GetString("PartialPenetrationSquareGroovePlusFilletCaption", resourceCulture);

	public static string PartNumberCaption => ResourceManager.GetString("PartNumberCaption", resourceCulture);

	public static string PartOrderCaption => ResourceManager.GetString("PartOrderCaption", resourceCulture);

	public static string PartsToMarkCaption => ResourceManager.GetString("PartsToMarkCaption", resourceCulture);

	public static string PasswordCaption => ResourceManager.GetString("PasswordCaption", resourceCulture);

	public static string PasteUnavailbleCaption => ResourceManager.GetString("PasteUnavailbleCaption", resourceCulture);

	public static string PathCaption => ResourceManager.GetString("PathCaption", resourceCulture);

	public static string PBufferCaption => ResourceManager.GetString("PBufferCaption", resourceCulture);

	public static string PDFAdobeAcrobatCaption => ResourceManager.GetString("PDFAdobeAcrobatCaption", resourceCulture);

	public static string PDFFilesCaption => ResourceManager.GetString("PDFFilesCaption", resourceCulture);

	/// <summary>
	/// PeiceLengthCaption and PieceLengthCaption are two distinct keys with separate entries.
	/// Changing the resource text of one leaves the other's text as it was, and callers get
	/// whichever key their property names.
	/// </summary>
	public static string PeiceLengthCaption => ResourceManager.GetString("PeiceLengthCaption", resourceCulture);

	public static string PercentCaption => ResourceManager.GetString("PercentCaption", resourceCulture);

	public static string PerformBatchUpdateCaption => ResourceManager.GetString("PerformBatchUpdateCaption", resourceCulture);

	public static string PerimeterCaption => ResourceManager.GetString("PerimeterCaption", resourceCulture);

	public static string PhantomCaption => ResourceManager.GetString("PhantomCaption", resourceCulture);

	public static string PhaseCaption => ResourceManager.GetString("PhaseCaption", resourceCulture);

	public static string PhaseIdentificationCaption => ResourceManager.GetString("PhaseIdentificationCaption", resourceCulture);

	public static string PickFlatSurfaceCaption => ResourceManager.GetString("PickFlatSurfaceCaption", resourceCulture);

	public static string PickModelToMoveCaption => ResourceManager.GetString("PickModelToMoveCaption", resourceCulture);

	public static string PickModelToSectionCaption => ResourceManager.GetString("PickModelToSectionCaption", resourceCulture);

	public static string PickMoveDestinationPointCaption => ResourceManager.GetString("PickMoveDestinationPointCaption", resourceCulture);

	public static string PickMoveOriginPointCaption => ResourceManager.GetString("PickMoveOriginPointCaption", resourceCulture);

	public static string PieceDimensionsCaption => ResourceManager.GetString("PieceDimensionsCaption", resourceCulture);

	public static string PieceIdentificationCaption => ResourceManager.GetString("PieceIdentificationCaption", resourceCulture);

	/// <summary>
	/// The same property pattern applies here as for PeiceLengthCaption. The two lookups share
	/// nothing, so code reading this property never sees text stored under the other key.
	/// </summary>
	public static string PieceLengthCaption => ResourceManager.GetString("PieceLengthCaption", resourceCulture);

	public static string PieceStatusCaption => ResourceManager.GetString("PieceStatusCaption", resourceCulture);

	public static string PitchCaption => ResourceManager.GetString("PitchCaption", resourceCulture);

	public static string PitchDescriptionCaption => ResourceManager.GetString("PitchDescriptionCaption", resourceCulture);

	public static string PitchInXCaption => ResourceManager.GetString("PitchInXCaption", resourceCulture);

	public static string PitchInYCaption => ResourceManager.GetString("PitchInYCaption", resourceCulture);

	public static string PixelFormatCaption => ResourceManager.GetString("PixelFormatCaption", resourceCulture);

	public static string PlainTextCaption => ResourceManager.GetString("PlainTextCaption", resourceCulture);

	public static string PlaneOriginCaption => ResourceManager.GetString("PlaneOriginCaption", resourceCulture);

	/// <summary>
	/// The X, Y and Z description members under PlaneOrigin are three independent lookups. Nothing
	/// in this code composes them with PlaneOriginCaption, so any grouping happens in the caller.
	/// </summary>
	public static string PlaneOriginXDescriptionCaption => ResourceManager.GetString("PlaneOriginXDescriptionCaption", resourceCulture);

	public static string PlaneOriginYDescriptionCaption => ResourceManager.GetString("PlaneOriginYDescriptionCaption", resourceCulture);

	public static string PlaneOriginZDescriptionCaption => ResourceManager.GetString("PlaneOriginZDescriptionCaption", resourceCulture);

	public static string PlaneRotationCaption => ResourceManager.GetString("PlaneRotationCaption", resourceCulture);

	public static string PlasticModuliiXXCaption => ResourceManager.GetString("PlasticModuliiXXCaption", resourceCulture);

	public static string PlasticModuliiYYCaption => ResourceManager.GetString("PlasticModuliiYYCaption", resourceCulture);

	public static string PlateCaption => ResourceManager.GetString("PlateCaption", resourceCulture);

	public static string PlateCentrelineLengthCaption => ResourceManager.GetString("PlateCentrelineLengthCaption", resourceCulture);

	public static string PlateLengthCaption => ResourceManager.GetString("PlateLengthCaption", resourceCulture);

	public static string PlatesAndCleatsCaption => ResourceManager.GetString("PlatesAndCleatsCaption", resourceCulture);

	public static string PlatesCaption => ResourceManager.GetString("PlatesCaption", resourceCulture);

	/// <summary>
	/// PlatesColorCaption sorts after PlatesCaption because "platesco" follows "platesca".
	/// PlateThicknessCaption then follows it because "plates" precedes "platet".
	/// </summary>
	public static string PlatesColorCaption => ResourceManager.GetString("PlatesColorCaption", resourceCulture);

	public static string PlateThicknessCaption => ResourceManager.GetString("PlateThicknessCaption", resourceCulture);

	public static string PlateWidthCaption => ResourceManager.GetString("PlateWidthCaption", resourceCulture);

	public static string PLATEXTHelpCaption => ResourceManager.GetString("PLATEXTHelpCaption", resourceCulture);

	public static string PLATEXTParamCaption => ResourceManager.GetString("PLATEXTParamCaption", resourceCulture);

	/// <summary>
	/// The next member's key is this key with a suffix appended. GetString treats them as unrelated
	/// entries, so reading one never includes the text of the other.
	/// </summary>
	public static string PleaseContactLorviViaSupportCaption => ResourceManager.GetString("PleaseContactLorviViaSupportCaption", resourceCulture);

	public static string PleaseContactLorviViaSupportCaptionAndLogs => ResourceManager.GetString("PleaseContactLorviViaSupportCaptionAndLogs", resourceCulture);

	public static string PleaseEnterANameCaption => ResourceManager.GetString("PleaseEnterANameCaption", resourceCulture);

	public static string PleaseUseFixCaption => ResourceManager.GetString("PleaseUseFixCaption", resourceCulture);

	public static string PlotSPFCaption => ResourceManager.GetString("PlotSPFCaption", resourceCulture);

	public static string PlottingCaption => ResourceManager.GetString("PlottingCaption", resourceCulture);

	public static string PlsDetailRFICaption => ResourceManager.GetString("PlsDetailRFICaption", resourceCulture);

	public static string PlsEnterEmailCaption => ResourceManager.GetString("PlsEnterEmailCaption", resourceCulture);

	public static string PlsEnterResponseReqDateCaption => ResourceManager.GetString("PlsEnterResponseReqDateCaption", resourceCulture);

	public static string PlsEnterTransNameCaption => ResourceManager.GetString("PlsEnterTransNameCaption", resourceCulture);

	public static string PlsNameRFICaption => ResourceManager.GetString("PlsNameRFICaption", resourceCulture);

	/// <summary>
	/// PlsSelConCaption precedes PlsSelContactCaption because "conc" is compared against "cont",
	/// and "c" precedes "t". The long PlsSel run keeps that case-insensitive order throughout,
	/// ending with the ValidFile and ValidFolder entries.
	/// </summary>
	public static string PlsSelConCaption => ResourceManager.GetString("PlsSelConCaption", resourceCulture);

	public static string PlsSelContactCaption => ResourceManager.GetString("PlsSelContactCaption", resourceCulture);

	public static string PlsSelContactSendCaption => ResourceManager.GetString("PlsSelContactSendCaption", resourceCulture);

	public static string PlsSelDocCaption => ResourceManager.GetString("PlsSelDocCaption", resourceCulture);

	public static string PlsSelDocFromSrchGridCaption => ResourceManager.GetString("PlsSelDocFromSrchGridCaption", resourceCulture);

	public static string PlsSelDocInterfaceCaption => ResourceManager.GetString("PlsSelDocInterfaceCaption", resourceCulture);

	public static string PlsSelDocPackageCaption => ResourceManager.GetString("PlsSelDocPackageCaption", resourceCulture);

	public static string PlsSelModelCaption => ResourceManager.GetString("PlsSelModelCaption", resourceCulture);

	public static string PlsSelPendingDocumentCaption => ResourceManager.GetString("PlsSelPendingDocumentCaption", resourceCulture);

	public static string PlsSelPendingRecipientCaption => ResourceManager.GetString("PlsSelPendingRecipientCaption", resourceCulture);

	public static string PlsSelSenderCaption => ResourceManager.GetString("PlsSelSenderCaption", resourceCulture);

	/// <summary>
	/// PlsSelSenderCaption precedes this member because "sende" compares below "sentm" at the
	/// fourth letter of "Sen…". That is why Sender sits before SentMethod despite the shorter root.
	/// </summary>
	public static string PlsSelSentMethodCaption => ResourceManager.GetString("PlsSelSentMethodCaption", resourceCulture);

	public static string PlsSelValidFileCaption => ResourceManager.GetString("PlsSelValidFileCaption", resourceCulture);

	public static string PlsSelValidFolderCaption => ResourceManager.GetString("PlsSelValidFolderCaption", resourceCulture);

	public static string PlsSubjectRFICaption => ResourceManager.GetString("PlsSubjectRFICaption", resourceCulture);

	public static string PlsValChangeImportGridCaption => ResourceManager.GetString("PlsValChangeImportGridCaption", resourceCulture);

	public static string PLTAREAHelpCaption => ResourceManager.GetString("PLTAREAHelpCaption", resourceCulture);

	public static string PLTAREAParamCaption => ResourceManager.GetString("PLTAREAParamCaption", resourceCulture);

	/// <summary>
	/// This mixed-case name sits between PLTAREAParamCaption and PLTMARKHelpCaption because, with
	/// case ignored, "pltf" falls between "plta" and "pltm". It has no Help or Param partner.
	/// </summary>
	public static string PltFitUAMappingCaption => ResourceManager.GetString("PltFitUAMappingCaption", resourceCulture);

	public static string PLTMARKHelpCaption => ResourceManager.GetString("PLTMARKHelpCaption", resourceCulture);

	public static string PLTMARKParamCaption => ResourceManager.GetString("PLTMARKParamCaption", resourceCulture);

	public static string PLTPREFHelpCaption => ResourceManager.GetString("PLTPREFHelpCaption", resourceCulture);

	public static string PLTPREFParamCaption => ResourceManager.GetString("PLTPREFParamCaption", resourceCulture);

	public static string PLTWGTHelpCaption => ResourceManager.GetString("PLTWGTHelpCaption", resourceCulture);

	public static string PLTWGTParamCaption => ResourceManager.GetString("PLTWGTParamCaption", resourceCulture);

	public static string PlugCaption => ResourceManager.GetString("PlugCaption", resourceCulture);

	public static string PointCaption => ResourceManager.GetString("PointCaption", resourceCulture);

	public static string PointsCaption => ResourceManager.GetString("PointsCaption", resourceCulture);

	public static string PolishCaption => ResourceManager.GetString("PolishCaption", resourceCulture);

	public static string PopMarkCaption => ResourceManager.GetString("PopMarkCaption", resourceCulture);

	public static string PortableCaption => ResourceManager.GetString("PortableCaption", resourceCulture);

	/// <summary>
	/// The key keeps the property's spelling letter for letter, so the entry is found under
	/// "PortaitCaption" and not under any other spelling.
	/// </summary>
	public static string PortaitCaption => ResourceManager.GetString("PortaitCaption", resourceCulture);

	public static string PortugueseCaption => ResourceManager.GetString("PortugueseCaption", resourceCulture);

	public static string PositionAlongCaption => ResourceManager.GetString("PositionAlongCaption", resourceCulture);

	public static string PositionCaption => ResourceManager.GetString("PositionCaption", resourceCulture);

	/// <summary>
	/// The lower-case "in" inside the name is part of the key. With case ignored, "positioni" sorts
	/// between PositionCaption and PositionXCaption.
	/// </summary>
	public static string PositioninDepthCaption => ResourceManager.GetString("PositioninDepthCaption", resourceCulture);

	public static string PositionXCaption => ResourceManager.GetString("PositionXCaption", resourceCulture);

	public static string PositionXDescriptionCaption => ResourceManager.GetString("PositionXDescriptionCaption", resourceCulture);

	public static string PositionYCaption => ResourceManager.GetString("PositionYCaption", resourceCulture);

	public static string PositionYDescriptionCaption => ResourceManager.GetString("PositionYDescriptionCaption", resourceCulture);

	/// <summary>
	/// Each Position description member reads its own key. None of them derives from or checks
	/// another, so one axis can be present or changed without affecting the rest.
	/// </summary>
	public static string PositionZDescriptionCaption => ResourceManager.GetString("PositionZDescriptionCaption", resourceCulture);

	public static string PostcodeCaption => ResourceManager.GetString("PostcodeCaption", resourceCulture);

	public static string PostProcessorCaption => ResourceManager.GetString("PostProcessorCaption", resourceCulture);

	public static string PoundsCaption => ResourceManager.GetString("PoundsCaption", resourceCulture);

	public static string PoundsDescriptionCaption => ResourceManager.GetString("PoundsDescriptionCaption", resourceCulture);

	/// <summary>
	/// This is the last member in the alphabetical span of this part. Like every property above, it
	/// returns the result of a single GetString call with resourceCulture and keeps no copy between
	/// reads.
	/// </summary>
	public static string PredictiveSnapsCaption => ResourceManager.GetString("PredictiveSnapsCaption", resourceCulture);
}
