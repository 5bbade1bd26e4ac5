/*
 * Exposes a block of localized text as static string properties, each a getter that passes its own
 * name, as a literal key, to ResourceManager.GetString along with resourceCulture and returns the
 * result unchanged. Nothing is stored in this code, so every read performs a fresh lookup and
 * reflects whatever culture applies at that moment. The properties share only ResourceManager and
 * resourceCulture, depend on no call order, and can be read in any sequence. Because the keys are
 * string literals, the names of the resource entries decide what text comes back, whatever the
 * property is called.
 */
namespace TALLENEX.Shared.StruCad {
    public partial class StruCadSystemStrings {
        
        /// <summary>
        /// The literal key matches the property name character for character. GetString compares
        /// keys case-sensitively unless IgnoreCase is turned on for this ResourceManager, so an
        /// entry spelled with different capitals would not be found and the getter would return
        /// null.
        /// </summary>
        public static string DeleteGanttChartPromptCaption {
            get {
                // When resourceCulture is null, GetString uses the calling thread's current UI
                // culture. For a UI culture of fr-CA, the search runs fr-CA, then fr, then the
                // neutral resources, and returns the first entry found under this key.
                return ResourceManager.GetString("DeleteGanttChartPromptCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// DeleteIssueDataOnShareCaption and the DeleteIssueDataPreVersionCaption getter below read
        /// two independent keys. Each needs its own entry in every translated resource set; if one
        /// is missing there, only that one falls back to the neutral text.
        /// </summary>
        public static string DeleteIssueDataOnShareCaption {
            get {
                // Renaming the property does not touch this literal. Property and key must be
                // edited together, or the property will keep reading the old entry name.
                return ResourceManager.GetString("DeleteIssueDataOnShareCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// If this key is absent from every culture, including the neutral resources, GetString
        /// returns null rather than throwing. A caller that puts the value straight into a label or
        /// message then gets null, not text.
        /// </summary>
        public static string DeleteIssueDataPreVersionCaption {
            get {
                return ResourceManager.GetString("DeleteIssueDataPreVersionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key keeps the lowercase "with" exactly as written. A resource entry named with a
        /// capital W would be a different key under the default case-sensitive lookup, and this
        /// getter would not find it.
        /// </summary>
        public static string DeleteLayerwithEntityCaption {
            get {
                return ResourceManager.GetString("DeleteLayerwithEntityCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// DeleteMessageForSearchForm and DeleteTitleForSearchForm further down are read
        /// separately. A caller that needs both makes two GetString calls, and either can resolve
        /// while the other returns null.
        /// </summary>
        public static string DeleteMessageForSearchForm {
            get {
                return ResourceManager.GetString("DeleteMessageForSearchForm", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter keeps no cache of its own. ResourceManager keeps the resource sets it has
        /// loaded, so the first read for a culture loads that culture's resources and later reads
        /// are served from those sets.
        /// </summary>
        public static string DeleteMessagesForUserCaption {
            get {
                return ResourceManager.GetString("DeleteMessagesForUserCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// If an entry under this key exists but holds a non-string object, GetString throws
        /// InvalidOperationException instead of returning it. The property has no catch, so the
        /// exception reaches the caller.
        /// </summary>
        public static string DeleteModelDocumentsCaption {
            get {
                return ResourceManager.GetString("DeleteModelDocumentsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// DeleteModelWarningCaption, DeleteOwnerModelWarningCaption and
        /// DeleteOwnerNoUsersModelWarningCaption are three unrelated lookups. Which one is shown in
        /// a given situation is decided by the caller, not here.
        /// </summary>
        public static string DeleteModelWarningCaption {
            get {
                return ResourceManager.GetString("DeleteModelWarningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key uses the spelling "Peices" exactly as the property does. The resource entry must
        /// carry that same spelling for the lookup to hit.
        /// </summary>
        public static string DeleteNestedPeicesCaption {
            get {
                return ResourceManager.GetString("DeleteNestedPeicesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// DeleteNestedSheetCaption and DeleteNestedSheetConfirmCaption share a prefix but are
        /// distinct keys. GetString matches whole keys only, so neither can stand in for the other.
        /// </summary>
        public static string DeleteNestedSheetCaption {
            get {
                return ResourceManager.GetString("DeleteNestedSheetCaption", resourceCulture);
            }
        }
        
        public static string DeleteNestedSheetConfirmCaption {
            get {
                return ResourceManager.GetString("DeleteNestedSheetConfirmCaption", resourceCulture);
            }
        }
        
        public static string DeleteOwnerModelWarningCaption {
            get {
                return ResourceManager.GetString("DeleteOwnerModelWarningCaption", resourceCulture);
            }
        }
        
        public static string DeleteOwnerNoUsersModelWarningCaption {
            get {
                return ResourceManager.GetString("DeleteOwnerNoUsersModelWarningCaption", resourceCulture);
            }
        }
        
        public static string DeleteRevisionsCaption {
            get {
                return ResourceManager.GetString("DeleteRevisionsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key has no Caption suffix, unlike its neighbour DeleteRevisionsCaption. Keys are
        /// passed exactly as written, with no suffix added or stripped, so the resources must use
        /// the bare name.
        /// </summary>
        public static string DeleteRevisionsSelectRequired {
            get {
                return ResourceManager.GetString("DeleteRevisionsSelectRequired", resourceCulture);
            }
        }
        
        /// <summary>
        /// DeleteRibbonGroupCaption and DeleteRibbonTabCaption are separate entries. A translation
        /// that covers one but not the other shows mixed languages, because only the missing one
        /// falls back to neutral.
        /// </summary>
        public static string DeleteRibbonGroupCaption {
            get {
                return ResourceManager.GetString("DeleteRibbonGroupCaption", resourceCulture);
            }
        }
        
        public static string DeleteRibbonTabCaption {
            get {
                return ResourceManager.GetString("DeleteRibbonTabCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key spells Strucad with a lowercase c, unlike the namespace StruCad. Only the key's
        /// own spelling matters to the lookup.
        /// </summary>
        public static string DeleteStrucadCommandConfirmCaption {
            get {
                return ResourceManager.GetString("DeleteStrucadCommandConfirmCaption", resourceCulture);
            }
        }
        
        public static string DeleteTitleForSearchForm {
            get {
                return ResourceManager.GetString("DeleteTitleForSearchForm", resourceCulture);
            }
        }
        
        public static string DeleteToolCaption {
            get {
                return ResourceManager.GetString("DeleteToolCaption", resourceCulture);
            }
        }
        
        public static string DeleteUserCaption {
            get {
                return ResourceManager.GetString("DeleteUserCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// If the neutral resources for this class cannot be located at all, GetString throws
        /// MissingManifestResourceException. That is different from a single missing key, which
        /// yields null.
        /// </summary>
        public static string DeliveryDateCaption {
            get {
                return ResourceManager.GetString("DeliveryDateCaption", resourceCulture);
            }
        }
        
        public static string DeltaCaption {
            get {
                return ResourceManager.GetString("DeltaCaption", resourceCulture);
            }
        }
        
        public static string DependantFileNameCaption {
            get {
                return ResourceManager.GetString("DependantFileNameCaption", resourceCulture);
            }
        }
        
        public static string DepthCaption {
            get {
                return ResourceManager.GetString("DepthCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// DESCRIPHelpCaption and DESCRIPParamCaption form a Help/Param pair of keys, as do
        /// DOCALWAYS and DOCARCH below. Each half is its own entry and can be present or missing
        /// independently.
        /// </summary>
        public static string DESCRIPHelpCaption {
            get {
                return ResourceManager.GetString("DESCRIPHelpCaption", resourceCulture);
            }
        }
        
        public static string DESCRIPParamCaption {
            get {
                return ResourceManager.GetString("DESCRIPParamCaption", resourceCulture);
            }
        }
        
        public static string DescriptionCaption {
            get {
                return ResourceManager.GetString("DescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// DeselectAllCaption and DeselectHighlightedCaption are independent lookups. Nothing here
        /// keeps their wording consistent; that rests on the resource files.
        /// </summary>
        public static string DeselectAllCaption {
            get {
                return ResourceManager.GetString("DeselectAllCaption", resourceCulture);
            }
        }
        
        public static string DeselectHighlightedCaption {
            get {
                return ResourceManager.GetString("DeselectHighlightedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The properties are static and need no instance. When resourceCulture is null, the text
        /// depends on the UI culture of whichever thread reads the property, so two threads with
        /// different UI cultures can get different strings.
        /// </summary>
        public static string DeserializingCaption {
            get {
                return ResourceManager.GetString("DeserializingCaption", resourceCulture);
            }
        }
        
        public static string DesignColourCaption {
            get {
                return ResourceManager.GetString("DesignColourCaption", resourceCulture);
            }
        }
        
        public static string DetailDescriptionCaption {
            get {
                return ResourceManager.GetString("DetailDescriptionCaption", resourceCulture);
            }
        }
        
        public static string DetailModelCategoryCaption {
            get {
                return ResourceManager.GetString("DetailModelCategoryCaption", resourceCulture);
            }
        }
        
        public static string DetailsCaption {
            get {
                return ResourceManager.GetString("DetailsCaption", resourceCulture);
            }
        }
        
        public static string DeveloperExecutionModeCaption {
            get {
                return ResourceManager.GetString("DeveloperExecutionModeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// DiameterCaption and DiameterDescriptionCaption are a caption/description pair of keys.
        /// The same pattern repeats for Diffuse, Direction, Display and Distance; every member of
        /// each pair needs an entry of its own.
        /// </summary>
        public static string DiameterCaption {
            get {
                return ResourceManager.GetString("DiameterCaption", resourceCulture);
            }
        }
        
        public static string DiameterDescriptionCaption {
            get {
                return ResourceManager.GetString("DiameterDescriptionCaption", resourceCulture);
            }
        }
        
        public static string DifferenceModeDescriptionCaption {
            get {
                return ResourceManager.GetString("DifferenceModeDescriptionCaption", resourceCulture);
            }
        }
        
        public static string DiffuseColourCaption {
            get {
                return ResourceManager.GetString("DiffuseColourCaption", resourceCulture);
            }
        }
        
        public static string DiffuseDescriptionCaption {
            get {
                return ResourceManager.GetString("DiffuseDescriptionCaption", resourceCulture);
            }
        }
        
        public static string DimensionsCaption {
            get {
                return ResourceManager.GetString("DimensionsCaption", resourceCulture);
            }
        }
        
        public static string DIMFONTParamCaption {
            get {
                return ResourceManager.GetString("DIMFONTParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// DirectionalCaption and DirectionCaption differ only by "al". Exact key comparison keeps
        /// them apart, so a resource entry under one name never answers a request for the other.
        /// </summary>
        public static string DirectionalCaption {
            get {
                return ResourceManager.GetString("DirectionalCaption", resourceCulture);
            }
        }
        
        public static string DirectionCaption {
            get {
                return ResourceManager.GetString("DirectionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// DirectionXDescriptionCaption, DirectionYDescriptionCaption and
        /// DirectionZDescriptionCaption each make an independent lookup. A view showing all three
        /// axes makes three GetString calls.
        /// </summary>
        public static string DirectionXDescriptionCaption {
            get {
                return ResourceManager.GetString("DirectionXDescriptionCaption", resourceCulture);
            }
        }
        
        public static string DirectionYDescriptionCaption {
            get {
                return ResourceManager.GetString("DirectionYDescriptionCaption", resourceCulture);
            }
        }
        
        public static string DirectionZDescriptionCaption {
            get {
                return ResourceManager.GetString("DirectionZDescriptionCaption", resourceCulture);
            }
        }
        
        public static string DirectoryNotEmptyCaption {
            get {
                return ResourceManager.GetString("DirectoryNotEmptyCaption", resourceCulture);
            }
        }
        
        public static string DirectXCaption {
            get {
                return ResourceManager.GetString("DirectXCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The "10" is part of the key name only. No code here compares any feature level; the
        /// getter just returns the stored text.
        /// </summary>
        public static string DirectXFeatureSetLessThan10 {
            get {
                return ResourceManager.GetString("DirectXFeatureSetLessThan10", resourceCulture);
            }
        }
        
        public static string DisconnectedCaption {
            get {
                return ResourceManager.GetString("DisconnectedCaption", resourceCulture);
            }
        }
        
        public static string DisconnectedDriveWarning {
            get {
                return ResourceManager.GetString("DisconnectedDriveWarning", resourceCulture);
            }
        }
        
        /// <summary>
        /// DisconnectedMakeWritableFileCaption and DisconnectedMakeWritableFilesCaption are
        /// singular and plural keys. Picking one by item count is left to the caller; for example,
        /// one file would need the first and three files the second.
        /// </summary>
        public static string DisconnectedMakeWritableFileCaption {
            get {
                return ResourceManager.GetString("DisconnectedMakeWritableFileCaption", resourceCulture);
            }
        }
        
        public static string DisconnectedMakeWritableFilesCaption {
            get {
                return ResourceManager.GetString("DisconnectedMakeWritableFilesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each Display getter from here through DisplayTerrainCaption is a separate lookup. A
        /// settings screen that labels every option with them makes one GetString call per label,
        /// every time it reads them.
        /// </summary>
        public static string DisplayAxesCaption {
            get {
                return ResourceManager.GetString("DisplayAxesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// DisplayCaption and DisplayDescriptionCaption are distinct keys. Reading one never
        /// returns the other's text, even when one of them is missing.
        /// </summary>
        public static string DisplayCaption {
            get {
                return ResourceManager.GetString("DisplayCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// DisplayClashesCaption and DisplayClashResultLabelsCaption are separate entries and can
        /// resolve independently.
        /// </summary>
        public static string DisplayClashesCaption {
            get {
                return ResourceManager.GetString("DisplayClashesCaption", resourceCulture);
            }
        }
        
        public static string DisplayClashResultLabelsCaption {
            get {
                return ResourceManager.GetString("DisplayClashResultLabelsCaption", resourceCulture);
            }
        }
        
        public static string DisplayDescriptionCaption {
            get {
                return ResourceManager.GetString("DisplayDescriptionCaption", resourceCulture);
            }
        }
        
        public static string DisplayGridCaption {
            get {
                return ResourceManager.GetString("DisplayGridCaption", resourceCulture);
            }
        }
        
        public static string DisplayGroundPlaneCaption {
            get {
                return ResourceManager.GetString("DisplayGroundPlaneCaption", resourceCulture);
            }
        }
        
        public static string DisplayMiniToolbarCaption {
            get {
                return ResourceManager.GetString("DisplayMiniToolbarCaption", resourceCulture);
            }
        }
        
        public static string DisplayNameCaption {
            get {
                return ResourceManager.GetString("DisplayNameCaption", resourceCulture);
            }
        }
        
        public static string DisplayOverridesCaption {
            get {
                return ResourceManager.GetString("DisplayOverridesCaption", resourceCulture);
            }
        }
        
        public static string DisplayPlanesCaption {
            get {
                return ResourceManager.GetString("DisplayPlanesCaption", resourceCulture);
            }
        }
        
        public static string DisplayReflectionsCaption {
            get {
                return ResourceManager.GetString("DisplayReflectionsCaption", resourceCulture);
            }
        }
        
        public static string DisplayShadowsCaption {
            get {
                return ResourceManager.GetString("DisplayShadowsCaption", resourceCulture);
            }
        }
        
        public static string DisplayStyleCaption {
            get {
                return ResourceManager.GetString("DisplayStyleCaption", resourceCulture);
            }
        }
        
        public static string DisplayTerrainCaption {
            get {
                return ResourceManager.GetString("DisplayTerrainCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// DistanceCaption and DistanceDescriptionCaption head a group of four Distance keys that
        /// includes Distancek1Caption and DistancekdesCaption.
        /// </summary>
        public static string DistanceCaption {
            get {
                return ResourceManager.GetString("DistanceCaption", resourceCulture);
            }
        }
        
        public static string DistanceDescriptionCaption {
            get {
                return ResourceManager.GetString("DistanceDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The lowercase k in Distancek1Caption and DistancekdesCaption is part of the key. The
        /// resource entries must use the same casing for the default lookup to match.
        /// </summary>
        public static string Distancek1Caption {
            get {
                return ResourceManager.GetString("Distancek1Caption", resourceCulture);
            }
        }
        
        public static string DistancekdesCaption {
            get {
                return ResourceManager.GetString("DistancekdesCaption", resourceCulture);
            }
        }
        
        public static string DivideCaption {
            get {
                return ResourceManager.GetString("DivideCaption", resourceCulture);
            }
        }
        
        public static string DMYParamValueCaption {
            get {
                return ResourceManager.GetString("DMYParamValueCaption", resourceCulture);
            }
        }
        
        public static string DocAlreadyExistsCaption {
            get {
                return ResourceManager.GetString("DocAlreadyExistsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// DOCALWAYSHelpCaption is written in capitals, and the lookup matches it exactly. An entry
        /// written as DocAlwaysHelpCaption would not answer it unless IgnoreCase is enabled.
        /// </summary>
        public static string DOCALWAYSHelpCaption {
            get {
                return ResourceManager.GetString("DOCALWAYSHelpCaption", resourceCulture);
            }
        }
        
        public static string DOCALWAYSParamCaption {
            get {
                return ResourceManager.GetString("DOCALWAYSParamCaption", resourceCulture);
            }
        }
        
        public static string DOCARCHHelpCaption {
            get {
                return ResourceManager.GetString("DOCARCHHelpCaption", resourceCulture);
            }
        }
        
        public static string DOCARCHParamCaption {
            get {
                return ResourceManager.GetString("DOCARCHParamCaption", resourceCulture);
            }
        }
        
        public static string DocCategoryRequiredCaption {
            get {
                return ResourceManager.GetString("DocCategoryRequiredCaption", resourceCulture);
            }
        }
        
        public static string DocCatSearchCaption {
            get {
                return ResourceManager.GetString("DocCatSearchCaption", resourceCulture);
            }
        }
        
        public static string DocCatTreeCaption {
            get {
                return ResourceManager.GetString("DocCatTreeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// DocImportFinOutWizCaption, DocImportParamWizCaption and DocImportRevWizCaption are three
        /// independent keys. None is derived from DocImportWizCaption.
        /// </summary>
        public static string DocImportFinOutWizCaption {
            get {
                return ResourceManager.GetString("DocImportFinOutWizCaption", resourceCulture);
            }
        }
        
        public static string DocImportParamWizCaption {
            get {
                return ResourceManager.GetString("DocImportParamWizCaption", resourceCulture);
            }
        }
        
        public static string DocImportRevWizCaption {
            get {
                return ResourceManager.GetString("DocImportRevWizCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DocImportToolTip getters that start here each read a key of their own. A tooltip
        /// built from several of them gets each piece by a separate lookup, and any missing piece
        /// comes back as null.
        /// </summary>
        public static string DocImportToolTipAllCaption {
            get {
                return ResourceManager.GetString("DocImportToolTipAllCaption", resourceCulture);
            }
        }
        
        public static string DocImportToolTipDocumentCategoryCaption {
            get {
                return ResourceManager.GetString("DocImportToolTipDocumentCategoryCaption", resourceCulture);
            }
        }
        
        public static string DocImportToolTipDocumentNameLengthCaption {
            get {
                return ResourceManager.GetString("DocImportToolTipDocumentNameLengthCaption", resourceCulture);
            }
        }
        
        public static string DocImportToolTipDuplicateCaption {
            get {
                return ResourceManager.GetString("DocImportToolTipDuplicateCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// DocImportToolTipFileNotChanged and DocImportToolTipNoFileChanged differ only in word
        /// order. They are two distinct keys, and swapping them in calling code would show the
        /// other entry's text.
        /// </summary>
        public static string DocImportToolTipFileNotChanged {
            get {
                return ResourceManager.GetString("DocImportToolTipFileNotChanged", resourceCulture);
            }
        }
        
        public static string DocImportToolTipInvalidCaption {
            get {
                return ResourceManager.GetString("DocImportToolTipInvalidCaption", resourceCulture);
            }
        }
        
        public static string DocImportToolTipNoFileChanged {
            get {
                return ResourceManager.GetString("DocImportToolTipNoFileChanged", resourceCulture);
            }
        }
        
        public static string DocImportToolTipNoRevisionAllowed {
            get {
                return ResourceManager.GetString("DocImportToolTipNoRevisionAllowed", resourceCulture);
            }
        }
        
        public static string DocImportToolTipPermissionCaption {
            get {
                return ResourceManager.GetString("DocImportToolTipPermissionCaption", resourceCulture);
            }
        }
        
        public static string DocImportToolTipRevisionCodeCaption {
            get {
                return ResourceManager.GetString("DocImportToolTipRevisionCodeCaption", resourceCulture);
            }
        }
        
        public static string DocImportToolTipValidCaption {
            get {
                return ResourceManager.GetString("DocImportToolTipValidCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// DocImportWizCaption and DocumentImportWizardCaption further down are different keys
        /// despite their similar names. Each resolves only from its own entry.
        /// </summary>
        public static string DocImportWizCaption {
            get {
                return ResourceManager.GetString("DocImportWizCaption", resourceCulture);
            }
        }
        
        public static string DocIntSearchCaption {
            get {
                return ResourceManager.GetString("DocIntSearchCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// DocManagerCaption and DocumentManagerCaption are likewise two entries. Changing the text
        /// of one in the resources leaves the other unchanged.
        /// </summary>
        public static string DocManagerCaption {
            get {
                return ResourceManager.GetString("DocManagerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// DocManSentMethodEmail, DocManSentMethodFax and DocManSentMethodLetter are three separate
        /// keys without a Caption suffix. Any mapping from a value to one of them happens outside
        /// these getters.
        /// </summary>
        public static string DocManSentMethodEmail {
            get {
                return ResourceManager.GetString("DocManSentMethodEmail", resourceCulture);
            }
        }
        
        public static string DocManSentMethodFax {
            get {
                return ResourceManager.GetString("DocManSentMethodFax", resourceCulture);
            }
        }
        
        public static string DocManSentMethodLetter {
            get {
                return ResourceManager.GetString("DocManSentMethodLetter", resourceCulture);
            }
        }
        
        public static string DocMustHaveCaption {
            get {
                return ResourceManager.GetString("DocMustHaveCaption", resourceCulture);
            }
        }
        
        public static string DocPackSearchCaption {
            get {
                return ResourceManager.GetString("DocPackSearchCaption", resourceCulture);
            }
        }
        
        public static string DocPackSearchForCaption {
            get {
                return ResourceManager.GetString("DocPackSearchForCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key begins DoCreate, not Doc. It is looked up exactly as written, so its position
        /// in alphabetical order has no effect on the lookup.
        /// </summary>
        public static string DoCreateCategoryMultiRFICaption {
            get {
                return ResourceManager.GetString("DoCreateCategoryMultiRFICaption", resourceCulture);
            }
        }
        
        public static string DoCreateCategoryMultiTranCaption {
            get {
                return ResourceManager.GetString("DoCreateCategoryMultiTranCaption", resourceCulture);
            }
        }
        
        public static string DocRevCodeSearchCaption {
            get {
                return ResourceManager.GetString("DocRevCodeSearchCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// DocRFIWizCaption, DocRFIWizFinalOutputCaption and DocumentRFIWizardCaption are unrelated
        /// keys as far as the lookup is concerned. Each needs its own translated entry.
        /// </summary>
        public static string DocRFIWizCaption {
            get {
                return ResourceManager.GetString("DocRFIWizCaption", resourceCulture);
            }
        }
        
        public static string DocRFIWizFinalOutputCaption {
            get {
                return ResourceManager.GetString("DocRFIWizFinalOutputCaption", resourceCulture);
            }
        }
        
        public static string DocStatusNameImportCaption {
            get {
                return ResourceManager.GetString("DocStatusNameImportCaption", resourceCulture);
            }
        }
        
        public static string DocStatusReportDescriptionCaption {
            get {
                return ResourceManager.GetString("DocStatusReportDescriptionCaption", resourceCulture);
            }
        }
        
        public static string DocStatusSearchCaption {
            get {
                return ResourceManager.GetString("DocStatusSearchCaption", resourceCulture);
            }
        }
        
        public static string DocTranReasonSearchCaption {
            get {
                return ResourceManager.GetString("DocTranReasonSearchCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// DocTransIDCaption and DocumentTransmittalIDCaption are separate keys, so the two can
        /// hold different text.
        /// </summary>
        public static string DocTransIDCaption {
            get {
                return ResourceManager.GetString("DocTransIDCaption", resourceCulture);
            }
        }
        
        public static string DocTransResponseCaption {
            get {
                return ResourceManager.GetString("DocTransResponseCaption", resourceCulture);
            }
        }
        
        public static string DocTransWizardCaption {
            get {
                return ResourceManager.GetString("DocTransWizardCaption", resourceCulture);
            }
        }
        
        public static string DocTypeNameImportCaption {
            get {
                return ResourceManager.GetString("DocTypeNameImportCaption", resourceCulture);
            }
        }
        
        public static string DocTypeSearchCaption {
            get {
                return ResourceManager.GetString("DocTypeSearchCaption", resourceCulture);
            }
        }
        
        public static string DocumentAddedCaption {
            get {
                return ResourceManager.GetString("DocumentAddedCaption", resourceCulture);
            }
        }
        
        public static string DocumentAlreadyAddedCaption {
            get {
                return ResourceManager.GetString("DocumentAlreadyAddedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// DocumentCaption and DocumentsCaption differ by one letter. Exact matching keeps singular
        /// and plural entries apart.
        /// </summary>
        public static string DocumentCaption {
            get {
                return ResourceManager.GetString("DocumentCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Category, Interface, Package, Revision, RFI and Transmittal each have a group of
        /// Caption, IDCaption, NotCaption and NotExistCaption keys, though not every group has all
        /// four. Each member is read on its own.
        /// </summary>
        public static string DocumentCategoryCaption {
            get {
                return ResourceManager.GetString("DocumentCategoryCaption", resourceCulture);
            }
        }
        
        public static string DocumentCategoryIDCaption {
            get {
                return ResourceManager.GetString("DocumentCategoryIDCaption", resourceCulture);
            }
        }
        
        public static string DocumentCategoryNotCaption {
            get {
                return ResourceManager.GetString("DocumentCategoryNotCaption", resourceCulture);
            }
        }
        
        public static string DocumentCategoryNotExistCaption {
            get {
                return ResourceManager.GetString("DocumentCategoryNotExistCaption", resourceCulture);
            }
        }
        
        public static string DocumentDistributionListCaption {
            get {
                return ResourceManager.GetString("DocumentDistributionListCaption", resourceCulture);
            }
        }
        
        public static string DocumentDistributionListIDCaption {
            get {
                return ResourceManager.GetString("DocumentDistributionListIDCaption", resourceCulture);
            }
        }
        
        public static string DocumentDistributionListSearchCaption {
            get {
                return ResourceManager.GetString("DocumentDistributionListSearchCaption", resourceCulture);
            }
        }
        
        public static string DocumentIDCaption {
            get {
                return ResourceManager.GetString("DocumentIDCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key contains "IDistribution" exactly as the property does. The resource entry must
        /// be spelled the same way to match.
        /// </summary>
        public static string DocumentIDistributionListNotCaption {
            get {
                return ResourceManager.GetString("DocumentIDistributionListNotCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key ends in NotExist with no Caption suffix, unlike
        /// DocumentCategoryNotExistCaption. Calling code must use this property, and the resources
        /// must use this exact name.
        /// </summary>
        public static string DocumentIDistributionListNotExist {
            get {
                return ResourceManager.GetString("DocumentIDistributionListNotExist", resourceCulture);
            }
        }
        
        public static string DocumentImportListingIDCaption {
            get {
                return ResourceManager.GetString("DocumentImportListingIDCaption", resourceCulture);
            }
        }
        
        public static string DocumentImportWizardCaption {
            get {
                return ResourceManager.GetString("DocumentImportWizardCaption", resourceCulture);
            }
        }
        
        public static string DocumentInterfaceCaption {
            get {
                return ResourceManager.GetString("DocumentInterfaceCaption", resourceCulture);
            }
        }
        
        public static string DocumentInterfaceIDCaption {
            get {
                return ResourceManager.GetString("DocumentInterfaceIDCaption", resourceCulture);
            }
        }
        
        public static string DocumentInterfaceNotCaption {
            get {
                return ResourceManager.GetString("DocumentInterfaceNotCaption", resourceCulture);
            }
        }
        
        public static string DocumentInterfaceNotExistCaption {
            get {
                return ResourceManager.GetString("DocumentInterfaceNotExistCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is all capitals, as are DOCUMENTRECENTCAPTION, DOCUMENTRFIRECENTCAPTION and the
        /// two Transmittal RECENT keys. Each matches only an entry written in capitals under the
        /// default case-sensitive lookup.
        /// </summary>
        public static string DOCUMENTINTERFACERECENTCAPTION {
            get {
                return ResourceManager.GetString("DOCUMENTINTERFACERECENTCAPTION", resourceCulture);
            }
        }
        
        public static string DocumentManagementOptionsCaption {
            get {
                return ResourceManager.GetString("DocumentManagementOptionsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// DocumentManagementReportCaption and DocumentManagementReportsCaption are a singular and
        /// plural pair of distinct keys.
        /// </summary>
        public static string DocumentManagementReportCaption {
            get {
                return ResourceManager.GetString("DocumentManagementReportCaption", resourceCulture);
            }
        }
        
        public static string DocumentManagementReportsCaption {
            get {
                return ResourceManager.GetString("DocumentManagementReportsCaption", resourceCulture);
            }
        }
        
        public static string DocumentManagerCaption {
            get {
                return ResourceManager.GetString("DocumentManagerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key reads "Managment" exactly as the property does. The matching resource entry has
        /// to carry that same spelling.
        /// </summary>
        public static string DocumentManagmentDrawingExplorerAddedSuccess {
            get {
                return ResourceManager.GetString("DocumentManagmentDrawingExplorerAddedSuccess", resourceCulture);
            }
        }
        
        public static string DocumentModesCaption {
            get {
                return ResourceManager.GetString("DocumentModesCaption", resourceCulture);
            }
        }
        
        public static string DocumentNameExistCaption {
            get {
                return ResourceManager.GetString("DocumentNameExistCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// DocumentNotExist and DocumentNotExistCaption are two separate keys. Callers choose
        /// between them, and each resolves from its own entry.
        /// </summary>
        public static string DocumentNotExist {
            get {
                return ResourceManager.GetString("DocumentNotExist", resourceCulture);
            }
        }
        
        public static string DocumentNotExistCaption {
            get {
                return ResourceManager.GetString("DocumentNotExistCaption", resourceCulture);
            }
        }
        
        public static string DocumentOwnerCaption {
            get {
                return ResourceManager.GetString("DocumentOwnerCaption", resourceCulture);
            }
        }
        
        public static string DocumentPackageCaption {
            get {
                return ResourceManager.GetString("DocumentPackageCaption", resourceCulture);
            }
        }
        
        public static string DocumentPackageIDCaption {
            get {
                return ResourceManager.GetString("DocumentPackageIDCaption", resourceCulture);
            }
        }
        
        public static string DocumentPackageNotCaption {
            get {
                return ResourceManager.GetString("DocumentPackageNotCaption", resourceCulture);
            }
        }
        
        public static string DocumentPackageNotExistCaption {
            get {
                return ResourceManager.GetString("DocumentPackageNotExistCaption", resourceCulture);
            }
        }
        
        public static string DocumentPendingTransmittalCaption {
            get {
                return ResourceManager.GetString("DocumentPendingTransmittalCaption", resourceCulture);
            }
        }
        
        public static string DocumentPermissionsLackingCaption {
            get {
                return ResourceManager.GetString("DocumentPermissionsLackingCaption", resourceCulture);
            }
        }
        
        public static string DOCUMENTRECENTCAPTION {
            get {
                return ResourceManager.GetString("DOCUMENTRECENTCAPTION", resourceCulture);
            }
        }
        
        public static string DocumentRevisionAddedCaption {
            get {
                return ResourceManager.GetString("DocumentRevisionAddedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The lowercase "be" in this key is kept exactly. DocumentsNotberevised further down
        /// follows the same pattern and is looked up the same way.
        /// </summary>
        public static string DocumentRevisionbeAutorevised {
            get {
                return ResourceManager.GetString("DocumentRevisionbeAutorevised", resourceCulture);
            }
        }
        
        public static string DocumentRevisionCodeCaption {
            get {
                return ResourceManager.GetString("DocumentRevisionCodeCaption", resourceCulture);
            }
        }
        
        public static string DocumentRevisionCodeIDCaption {
            get {
                return ResourceManager.GetString("DocumentRevisionCodeIDCaption", resourceCulture);
            }
        }
        
        public static string DocumentRevisionCodeNotExistCaption {
            get {
                return ResourceManager.GetString("DocumentRevisionCodeNotExistCaption", resourceCulture);
            }
        }
        
        public static string DocumentRevisionCodesCaption {
            get {
                return ResourceManager.GetString("DocumentRevisionCodesCaption", resourceCulture);
            }
        }
        
        public static string DocumentRevisionIDCaption {
            get {
                return ResourceManager.GetString("DocumentRevisionIDCaption", resourceCulture);
            }
        }
        
        public static string DocumentRevisionMode {
            get {
                return ResourceManager.GetString("DocumentRevisionMode", resourceCulture);
            }
        }
        
        public static string DocumentRevisionNotCaption {
            get {
                return ResourceManager.GetString("DocumentRevisionNotCaption", resourceCulture);
            }
        }
        
        public static string DocumentRevisionNotExistCaption {
            get {
                return ResourceManager.GetString("DocumentRevisionNotExistCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// DocumentRFIAutoNameMaskCaption and DocumentRFIAutoNameNextCaption are read
        /// independently. DocumentTransmittalAutoNameMaskCaption and
        /// DocumentTransmittalAutoNameNextCaption mirror them under their own keys.
        /// </summary>
        public static string DocumentRFIAutoNameMaskCaption {
            get {
                return ResourceManager.GetString("DocumentRFIAutoNameMaskCaption", resourceCulture);
            }
        }
        
        public static string DocumentRFIAutoNameNextCaption {
            get {
                return ResourceManager.GetString("DocumentRFIAutoNameNextCaption", resourceCulture);
            }
        }
        
        public static string DocumentRFICaption {
            get {
                return ResourceManager.GetString("DocumentRFICaption", resourceCulture);
            }
        }
        
        public static string DocumentRFIDefaultReportCaption {
            get {
                return ResourceManager.GetString("DocumentRFIDefaultReportCaption", resourceCulture);
            }
        }
        
        public static string DocumentRFIGroupCaption {
            get {
                return ResourceManager.GetString("DocumentRFIGroupCaption", resourceCulture);
            }
        }
        
        public static string DocumentRFINotCaption {
            get {
                return ResourceManager.GetString("DocumentRFINotCaption", resourceCulture);
            }
        }
        
        public static string DocumentRFINotExistCaption {
            get {
                return ResourceManager.GetString("DocumentRFINotExistCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// DocumentRFIOptionAutoNameCaption and DocumentTransmittalOptionAutoNameCaption share no
        /// entry. Translating one does not translate the other.
        /// </summary>
        public static string DocumentRFIOptionAutoNameCaption {
            get {
                return ResourceManager.GetString("DocumentRFIOptionAutoNameCaption", resourceCulture);
            }
        }
        
        public static string DOCUMENTRFIRECENTCAPTION {
            get {
                return ResourceManager.GetString("DOCUMENTRFIRECENTCAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// DocumentRFIsCaption and DocumentRFICaption differ only by the trailing s and resolve
        /// from separate entries.
        /// </summary>
        public static string DocumentRFIsCaption {
            get {
                return ResourceManager.GetString("DocumentRFIsCaption", resourceCulture);
            }
        }
        
        public static string DocumentRFIWizardCaption {
            get {
                return ResourceManager.GetString("DocumentRFIWizardCaption", resourceCulture);
            }
        }
        
        public static string DocumentsCaption {
            get {
                return ResourceManager.GetString("DocumentsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key uses a lowercase "be" and no Caption suffix. The getter passes it unchanged, so
        /// the resource name must match it exactly.
        /// </summary>
        public static string DocumentsNotberevised {
            get {
                return ResourceManager.GetString("DocumentsNotberevised", resourceCulture);
            }
        }
        
        public static string DocumentStatusCaption {
            get {
                return ResourceManager.GetString("DocumentStatusCaption", resourceCulture);
            }
        }
        
        public static string DocumentStatusIDCaption {
            get {
                return ResourceManager.GetString("DocumentStatusIDCaption", resourceCulture);
            }
        }
        
        public static string DocumentStatusNotExistCaption {
            get {
                return ResourceManager.GetString("DocumentStatusNotExistCaption", resourceCulture);
            }
        }
        
        public static string DocumentTransmittalAutoNameMaskCaption {
            get {
                return ResourceManager.GetString("DocumentTransmittalAutoNameMaskCaption", resourceCulture);
            }
        }
        
        public static string DocumentTransmittalAutoNameNextCaption {
            get {
                return ResourceManager.GetString("DocumentTransmittalAutoNameNextCaption", resourceCulture);
            }
        }
        
        public static string DocumentTransmittalCaption {
            get {
                return ResourceManager.GetString("DocumentTransmittalCaption", resourceCulture);
            }
        }
        
        public static string DocumentTransmittalDefaultReportCaption {
            get {
                return ResourceManager.GetString("DocumentTransmittalDefaultReportCaption", resourceCulture);
            }
        }
        
        public static string DocumentTransmittalGroupCaption {
            get {
                return ResourceManager.GetString("DocumentTransmittalGroupCaption", resourceCulture);
            }
        }
        
        public static string DocumentTransmittalIDCaption {
            get {
                return ResourceManager.GetString("DocumentTransmittalIDCaption", resourceCulture);
            }
        }
        
        public static string DocumentTransmittalNotCaption {
            get {
                return ResourceManager.GetString("DocumentTransmittalNotCaption", resourceCulture);
            }
        }
        
        public static string DocumentTransmittalNotExistCaption {
            get {
                return ResourceManager.GetString("DocumentTransmittalNotExistCaption", resourceCulture);
            }
        }
        
        public static string DocumentTransmittalOptionAutoNameCaption {
            get {
                return ResourceManager.GetString("DocumentTransmittalOptionAutoNameCaption", resourceCulture);
            }
        }
        
        public static string DocumentTransmittalReasonCaption {
            get {
                return ResourceManager.GetString("DocumentTransmittalReasonCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key ends in DoesnotExist rather than the NotExistCaption form used elsewhere in
        /// this block. Only the literal spelling matters; no pattern is applied to build keys.
        /// </summary>
        public static string DocumentTransmittalReasonDoesnotExist {
            get {
                return ResourceManager.GetString("DocumentTransmittalReasonDoesnotExist", resourceCulture);
            }
        }
        
        public static string DocumentTransmittalReasonIDCaption {
            get {
                return ResourceManager.GetString("DocumentTransmittalReasonIDCaption", resourceCulture);
            }
        }
        
        public static string DocumentTransmittalReasonNotCaption {
            get {
                return ResourceManager.GetString("DocumentTransmittalReasonNotCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// DOCUMENTTRANSMITTALREASONRECENTCAPTION and DOCUMENTTRANSMITTALRECENTCAPTION differ by
        /// one word. Both are all capitals and match only capitalized entries under the default
        /// lookup.
        /// </summary>
        public static string DOCUMENTTRANSMITTALREASONRECENTCAPTION {
            get {
                return ResourceManager.GetString("DOCUMENTTRANSMITTALREASONRECENTCAPTION", resourceCulture);
            }
        }

        public static string DOCUMENTTRANSMITTALRECENTCAPTION {
            get {
                return ResourceManager.GetString("DOCUMENTTRANSMITTALRECENTCAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// DocumentTransmittalResponseDoesnotExist and DocumentTransmittalResponseNotCaption are a
        /// pair of keys with different endings. Each resolves, or returns null, independently.
        /// </summary>
        public static string DocumentTransmittalResponseDoesnotExist {
            get {
                return ResourceManager.GetString("DocumentTransmittalResponseDoesnotExist", resourceCulture);
            }
        }
        
        public static string DocumentTransmittalResponseNotCaption {
            get {
                return ResourceManager.GetString("DocumentTransmittalResponseNotCaption", resourceCulture);
            }
        }
        
        public static string DocumentTransmittalsCaption {
            get {
                return ResourceManager.GetString("DocumentTransmittalsCaption", resourceCulture);
            }
        }
        
        public static string DocumentTransmittalWizardCaption {
            get {
                return ResourceManager.GetString("DocumentTransmittalWizardCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// DocumentTypeCaption and DocumentTypeIDCaption use the full Document prefix, while
        /// DocTypeNameImportCaption and DocTypeSearchCaption use Doc. They are four separate keys
        /// with no link between them.
        /// </summary>
        public static string DocumentTypeCaption {
            get {
                return ResourceManager.GetString("DocumentTypeCaption", resourceCulture);
            }
        }
        
        public static string DocumentTypeIDCaption {
            get {
                return ResourceManager.GetString("DocumentTypeIDCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Like every getter in this class, this one returns null when neither the chosen culture
        /// nor its fallbacks hold this key. Callers that concatenate or format the value must allow
        /// for that.
        /// </summary>
        public static string DocumentTypeNotCaption {
            get {
                return ResourceManager.GetString("DocumentTypeNotCaption", resourceCulture);
            }
        }
    }
}
