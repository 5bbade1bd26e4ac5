/*
 * Exposes a run of display strings as static read-only properties of StruCadSystemStrings, each
 * fetched by name through the class's ResourceManager. Every getter passes a string literal key
 * identical to its own property name, together with the shared resourceCulture value. So what a
 * property returns depends on that one culture setting and on a resource entry carrying exactly
 * that key text. Nothing is cached here: each read runs a new lookup and hands the result to the
 * caller as is, with no substitute text. The properties are independent of each other, need no
 * call order, and are listed alphabetically by name without regard to case.
 */
namespace TALLENEX.Shared.StruCad {
    public partial class StruCadSystemStrings {
        
        /// <summary>
        /// The key is a string literal, not something derived from the property. Renaming the
        /// property therefore leaves the lookup on the old key, and renaming the resource entry
        /// without editing the literal breaks the match. Property name, literal and entry must
        /// change together, and the same holds for every property below.
        /// </summary>
        public static string TransmittalInstructionsCaption {
            get {
                // resourceCulture is read at the moment of each call. If the class's culture value
                // changes between two reads, the second read resolves against the new culture;
                // there is no earlier snapshot that would need refreshing.
                return ResourceManager.GetString("TransmittalInstructionsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The overdue acknowledgement caption here and the overdue response caption below are
        /// separate keys. Editing the text of one entry has no effect on the other, and neither
        /// property falls back to the other when its own lookup yields nothing.
        /// </summary>
        public static string TransmittalOverdueAckCaption {
            get {
                return ResourceManager.GetString("TransmittalOverdueAckCaption", resourceCulture);
            }
        }
        
        public static string TransmittalOverdueResponseCaption {
            get {
                return ResourceManager.GetString("TransmittalOverdueResponseCaption", resourceCulture);
            }
        }
        
        public static string TransmittalReportsCaption {
            get {
                return ResourceManager.GetString("TransmittalReportsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The lower-case "date" is part of the exact text passed to the lookup. Changing the
        /// casing in the literal without doing the same in the resource entry can stop the two from
        /// matching unless the lookup ignores case.
        /// </summary>
        public static string TransmittalResponsedateCaption {
            get {
                return ResourceManager.GetString("TransmittalResponsedateCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sits after TransmittalResponsedateCaption because members are ordered without regard to
        /// case. After the shared "Transmittal", the "R" is compared as "r", which comes before
        /// "s".
        /// </summary>
        public static string TransmittalsCaption {
            get {
                return ResourceManager.GetString("TransmittalsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Comes after TransmittalsCaption because the comparison ignores case: at the sixth
        /// letter, "m" precedes "N" read as "n". A strictly ordinal sort would move the
        /// Trans-prefixed names ahead of the Transmittal ones, since upper-case letters sort first.
        /// Keep the existing ordering when inserting members so that they stay findable.
        /// </summary>
        public static string TransNameCaption {
            get {
                return ResourceManager.GetString("TransNameCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Lies between TransNameCaption and TransparencyCaption because "No" follows "Na", and "n"
        /// precedes "p" when case is ignored.
        /// </summary>
        public static string TransNotesCaption {
            get {
                return ResourceManager.GetString("TransNotesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Shares the "Trans" prefix with its neighbours only by spelling. The ordering is purely
        /// alphabetical and says nothing about how these strings relate to one another.
        /// </summary>
        public static string TransparencyCaption {
            get {
                return ResourceManager.GetString("TransparencyCaption", resourceCulture);
            }
        }
        
        public static string TransReasonCaption {
            get {
                return ResourceManager.GetString("TransReasonCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Lookups match whole keys, so this entry has no link in the code to TransReasonCaption
        /// even though one key begins with the other. Each needs its own resource entry.
        /// </summary>
        public static string TransReasonNameImportCaption {
            get {
                return ResourceManager.GetString("TransReasonNameImportCaption", resourceCulture);
            }
        }
        
        public static string TransResponseCaption {
            get {
                return ResourceManager.GetString("TransResponseCaption", resourceCulture);
            }
        }
        
        public static string TransWizFinalOutputCaption {
            get {
                return ResourceManager.GetString("TransWizFinalOutputCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The returned text is passed on unchanged. If a caller needs values inserted into it,
        /// that caller does the insertion.
        /// </summary>
        public static string TrialRemainingCaption {
            get {
                return ResourceManager.GetString("TrialRemainingCaption", resourceCulture);
            }
        }
        
        public static string TrmReportCaption {
            get {
                return ResourceManager.GetString("TrmReportCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The report caption and its description come from two separate calls. A caller showing
        /// both makes two lookups, each against the culture current at its own call.
        /// </summary>
        public static string TrmReportDescriptionCaption {
            get {
                return ResourceManager.GetString("TrmReportDescriptionCaption", resourceCulture);
            }
        }
        
        public static string TrmReportOverdueRespCaption {
            get {
                return ResourceManager.GetString("TrmReportOverdueRespCaption", resourceCulture);
            }
        }
        
        public static string TrmReportOverdueRespDescriptionCaption {
            get {
                return ResourceManager.GetString("TrmReportOverdueRespDescriptionCaption", resourceCulture);
            }
        }
        
        public static string TrmReportParamCaption {
            get {
                return ResourceManager.GetString("TrmReportParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Placed after TrmReportParamCaption because both start with "TrmRepo". The next letters
        /// are "r" from "Report" and "v" from "Overdue", and "r" sorts first.
        /// </summary>
        public static string TrmRepOverdueAckCaption {
            get {
                return ResourceManager.GetString("TrmRepOverdueAckCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Differs from TrmReportParamCaption only by the "s" after "Trm". The two literals are
        /// distinct keys, and each must have its own matching entry.
        /// </summary>
        public static string TrmsReportParamCaption {
            get {
                return ResourceManager.GetString("TrmsReportParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every member here, this property is static and has only a getter. Callers read it
        /// without an instance and cannot assign to it; different text can only come from the
        /// resource entry.
        /// </summary>
        public static string TrueCaption {
            get {
                return ResourceManager.GetString("TrueCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The name only supplies the key. Nothing here ties the returned text to any date or day
        /// value; it is fetched as stored text like the rest.
        /// </summary>
        public static string TuesdayCaption {
            get {
                return ResourceManager.GetString("TuesdayCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// resourceCulture decides which stored version of this entry comes back; the key itself
        /// only names the entry.
        /// </summary>
        public static string TurkishCaption {
            get {
                return ResourceManager.GetString("TurkishCaption", resourceCulture);
            }
        }
        
        public static string TypeCaption {
            get {
                return ResourceManager.GetString("TypeCaption", resourceCulture);
            }
        }
        
        public static string TypeCommandCaption {
            get {
                return ResourceManager.GetString("TypeCommandCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key letters are used exactly as written, upper-case run included, and nothing here
        /// expands or interprets the name.
        /// </summary>
        public static string UAFONTParamCaption {
            get {
                return ResourceManager.GetString("UAFONTParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// UDSCaption and UDSsCaption below differ only by a trailing lower-case "s", yet they are
        /// separate keys with separate entries. Picking the wrong property returns the other
        /// entry's text without any error.
        /// </summary>
        public static string UDSCaption {
            get {
                return ResourceManager.GetString("UDSCaption", resourceCulture);
            }
        }
        
        public static string UDSsCaption {
            get {
                return ResourceManager.GetString("UDSsCaption", resourceCulture);
            }
        }
        
        public static string UGrooveCaption {
            get {
                return ResourceManager.GetString("UGrooveCaption", resourceCulture);
            }
        }
        
        public static string UIToolDeselectAllCaption {
            get {
                return ResourceManager.GetString("UIToolDeselectAllCaption", resourceCulture);
            }
        }
        
        public static string UIToolHierarchicalViewCaption {
            get {
                return ResourceManager.GetString("UIToolHierarchicalViewCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ends in "Title" rather than "Caption", but the rule is the same: the literal key equals
        /// the property name exactly.
        /// </summary>
        public static string UIToolTipAttributesTitle {
            get {
                return ResourceManager.GetString("UIToolTipAttributesTitle", resourceCulture);
            }
        }
        
        public static string UkrainianCaption {
            get {
                return ResourceManager.GetString("UkrainianCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Unable-prefixed properties only fetch text. They detect no failure themselves, and
        /// each is read wherever a caller decides to show that message.
        /// </summary>
        public static string UnableBindTextboxCaption {
            get {
                return ResourceManager.GetString("UnableBindTextboxCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The server and StruMIS connection captions are two independent keys. A change to one
        /// entry's wording leaves the other as it was.
        /// </summary>
        public static string UnableConnectServerCaption {
            get {
                return ResourceManager.GetString("UnableConnectServerCaption", resourceCulture);
            }
        }
        
        public static string UnableConnectStruMISCaption {
            get {
                return ResourceManager.GetString("UnableConnectStruMISCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The lower-case "m" inside this name is also inside the key literal. The resource entry
        /// must use the same casing for any lookup that matches case.
        /// </summary>
        public static string UnablemodelManagementCaption {
            get {
                return ResourceManager.GetString("UnablemodelManagementCaption", resourceCulture);
            }
        }
        
        public static string UnableToCheckInCaption {
            get {
                return ResourceManager.GetString("UnableToCheckInCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only text is returned here and in the registry-related properties that follow. No
        /// directory or registry work happens in these getters.
        /// </summary>
        public static string UnableToCreateDirectoryCaption {
            get {
                return ResourceManager.GetString("UnableToCreateDirectoryCaption", resourceCulture);
            }
        }
        
        public static string UnableToCreateRegistryKeyCaption {
            get {
                return ResourceManager.GetString("UnableToCreateRegistryKeyCaption", resourceCulture);
            }
        }
        
        public static string UnableToGetLatestCaption {
            get {
                return ResourceManager.GetString("UnableToGetLatestCaption", resourceCulture);
            }
        }
        
        public static string UnableToLoginInToStruCadCaption {
            get {
                return ResourceManager.GetString("UnableToLoginInToStruCadCaption", resourceCulture);
            }
        }
        
        public static string UnableToSetRegistryValueCaption {
            get {
                return ResourceManager.GetString("UnableToSetRegistryValueCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// UnableToViewMarkStatusCaption and UnableViewStruMISMarkStatus are separate keys, and the
        /// second has no Caption suffix. Both are read independently, and neither depends on the
        /// other.
        /// </summary>
        public static string UnableToViewMarkStatusCaption {
            get {
                return ResourceManager.GetString("UnableToViewMarkStatusCaption", resourceCulture);
            }
        }
        
        public static string UnableViewStruMISMarkStatus {
            get {
                return ResourceManager.GetString("UnableViewStruMISMarkStatus", resourceCulture);
            }
        }
        
        public static string UnassignedCaption {
            get {
                return ResourceManager.GetString("UnassignedCaption", resourceCulture);
            }
        }
        
        public static string UnchangedCaption {
            get {
                return ResourceManager.GetString("UnchangedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Undefined, UndefinedSize and UndefinedType are three separate keys. Reading the plain
        /// one never returns the text of the other two.
        /// </summary>
        public static string UndefinedCaption {
            get {
                return ResourceManager.GetString("UndefinedCaption", resourceCulture);
            }
        }
        
        public static string UndefinedSizeCaption {
            get {
                return ResourceManager.GetString("UndefinedSizeCaption", resourceCulture);
            }
        }
        
        public static string UndefinedTypeCaption {
            get {
                return ResourceManager.GetString("UndefinedTypeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three UndoCheckout members run in this order because case is ignored. After
        /// "UndoCheckout", "M" comes before "s"; then comparing "sF" with "Su", the "f" precedes
        /// "u".
        /// </summary>
        public static string UndoCheckoutModeCaption {
            get {
                return ResourceManager.GetString("UndoCheckoutModeCaption", resourceCulture);
            }
        }
        
        public static string UndoCheckoutsForUserCaption {
            get {
                return ResourceManager.GetString("UndoCheckoutsForUserCaption", resourceCulture);
            }
        }
        
        public static string UndoCheckoutSuccessfulCaption {
            get {
                return ResourceManager.GetString("UndoCheckoutSuccessfulCaption", resourceCulture);
            }
        }
        
        public static string UnitsCaption {
            get {
                return ResourceManager.GetString("UnitsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Follows UnitsCaption because, with case ignored, both share "Units" and then "c"
        /// precedes "h". This property and UNITSParamCaption are separate entries, each read
        /// through its own call.
        /// </summary>
        public static string UNITSHelpCaption {
            get {
                return ResourceManager.GetString("UNITSHelpCaption", resourceCulture);
            }
        }
        
        public static string UnitsOfMassCaption {
            get {
                return ResourceManager.GetString("UnitsOfMassCaption", resourceCulture);
            }
        }
        
        public static string UNITSParamCaption {
            get {
                return ResourceManager.GetString("UNITSParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// UnknownCaption, UnknownReasonCaption and UnknownTypeCaption are unrelated keys that
        /// merely share a prefix. Each property fetches only its own entry.
        /// </summary>
        public static string UnknownCaption {
            get {
                return ResourceManager.GetString("UnknownCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Has no Caption suffix, yet it is looked up the same way, with the bare property name as
        /// the key.
        /// </summary>
        public static string UnknownNewUserName {
            get {
                return ResourceManager.GetString("UnknownNewUserName", resourceCulture);
            }
        }
        
        public static string UnknownReasonCaption {
            get {
                return ResourceManager.GetString("UnknownReasonCaption", resourceCulture);
            }
        }
        
        public static string UnknownSyncWarningCaption {
            get {
                return ResourceManager.GetString("UnknownSyncWarningCaption", resourceCulture);
            }
        }
        
        public static string UnknownTypeCaption {
            get {
                return ResourceManager.GetString("UnknownTypeCaption", resourceCulture);
            }
        }
        
        public static string UnrecognisedFileExtensionCaption {
            get {
                return ResourceManager.GetString("UnrecognisedFileExtensionCaption", resourceCulture);
            }
        }
        
        public static string UnsupportedExtensionCaption {
            get {
                return ResourceManager.GetString("UnsupportedExtensionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// "Unzipping" and "UnZip" differ in case at the third letter. The ordering ignores that
        /// difference, but the key literals keep it.
        /// </summary>
        public static string UnzippingWaitCaption {
            get {
                return ResourceManager.GetString("UnzippingWaitCaption", resourceCulture);
            }
        }
        
        public static string UnZipSuccessfulCaption {
            get {
                return ResourceManager.GetString("UnZipSuccessfulCaption", resourceCulture);
            }
        }
        
        public static string UpdateAttributeNameCaption {
            get {
                return ResourceManager.GetString("UpdateAttributeNameCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// UpdateAvailableCaption and UpdateIsAvailableCaption are distinct keys with distinct
        /// entries, even though their names differ by one word.
        /// </summary>
        public static string UpdateAvailableCaption {
            get {
                return ResourceManager.GetString("UpdateAvailableCaption", resourceCulture);
            }
        }
        
        public static string UpdateCaption {
            get {
                return ResourceManager.GetString("UpdateCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Follows UpdateCaption because, after "Update", the "C" of Caption is read as "c", which
        /// precedes "d".
        /// </summary>
        public static string UpdatedByCaption {
            get {
                return ResourceManager.GetString("UpdatedByCaption", resourceCulture);
            }
        }
        
        public static string UpdatedOnCaption {
            get {
                return ResourceManager.GetString("UpdatedOnCaption", resourceCulture);
            }
        }
        
        public static string UpdateIsAvailableCaption {
            get {
                return ResourceManager.GetString("UpdateIsAvailableCaption", resourceCulture);
            }
        }
        
        public static string UpdateIssueCaption {
            get {
                return ResourceManager.GetString("UpdateIssueCaption", resourceCulture);
            }
        }
        
        public static string UpdateLayerGridCaption {
            get {
                return ResourceManager.GetString("UpdateLayerGridCaption", resourceCulture);
            }
        }
        
        public static string UpdateMemberGridCaption {
            get {
                return ResourceManager.GetString("UpdateMemberGridCaption", resourceCulture);
            }
        }
        
        public static string UpdateMethodCaption {
            get {
                return ResourceManager.GetString("UpdateMethodCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sorts after UpdateMethodCaption because, after "Update", the "s" is compared with "M"
        /// read as "m", and "m" comes first.
        /// </summary>
        public static string UpdatesAvailableNotOnMaintenanceCaption {
            get {
                return ResourceManager.GetString("UpdatesAvailableNotOnMaintenanceCaption", resourceCulture);
            }
        }
        
        public static string UpdatesDownloadingCaption {
            get {
                return ResourceManager.GetString("UpdatesDownloadingCaption", resourceCulture);
            }
        }
        
        public static string UpdatingCacheCaption {
            get {
                return ResourceManager.GetString("UpdatingCacheCaption", resourceCulture);
            }
        }
        
        public static string UpdatingCommandsandToolsCaption {
            get {
                return ResourceManager.GetString("UpdatingCommandsandToolsCaption", resourceCulture);
            }
        }
        
        public static string UpdatingDatabasesCaption {
            get {
                return ResourceManager.GetString("UpdatingDatabasesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The digits in this name belong to the key text only; the code attaches no numeric
        /// meaning to them.
        /// </summary>
        public static string Upgrade16WarningCaption {
            get {
                return ResourceManager.GetString("Upgrade16WarningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// UpgradeCompleteCaption and UpgradeCompleteTitleCaption are separate lookups. One key
        /// being a prefix of the other has no effect on matching.
        /// </summary>
        public static string UpgradeCompleteCaption {
            get {
                return ResourceManager.GetString("UpgradeCompleteCaption", resourceCulture);
            }
        }
        
        public static string UpgradeCompleteTitleCaption {
            get {
                return ResourceManager.GetString("UpgradeCompleteTitleCaption", resourceCulture);
            }
        }
        
        public static string UpgradeModelSectionsFailureCaption {
            get {
                return ResourceManager.GetString("UpgradeModelSectionsFailureCaption", resourceCulture);
            }
        }
        
        public static string UpperCharOnlyCaption {
            get {
                return ResourceManager.GetString("UpperCharOnlyCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Underscores are ordinary characters in this key, so the resource entry must contain them
        /// in the same places.
        /// </summary>
        public static string UseCols_to_includeOrExclude {
            get {
                return ResourceManager.GetString("UseCols_to_includeOrExclude", resourceCulture);
            }
        }
        
        public static string UseDashedScribeLinesCaption {
            get {
                return ResourceManager.GetString("UseDashedScribeLinesCaption", resourceCulture);
            }
        }
        
        public static string USEMKGAPSHelpCaption {
            get {
                return ResourceManager.GetString("USEMKGAPSHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Help and Param entries for the same upper-case prefix are fetched by distinct keys,
        /// so changing one leaves the other untouched.
        /// </summary>
        public static string USEMKGAPSParamCaption {
            get {
                return ResourceManager.GetString("USEMKGAPSParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Follows the USEMKGAPS pair because, with case ignored, "m" precedes "p" after the shared
        /// "Use".
        /// </summary>
        public static string UseProxyCaption {
            get {
                return ResourceManager.GetString("UseProxyCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts a series of fifty properties, USER0ParamCaption to USER49ParamCaption, one per
        /// number, each with its own key. Nothing here maps a number to a property, so a caller
        /// wanting a given number must name that property directly.
        /// </summary>
        public static string USER0ParamCaption {
            get {
                return ResourceManager.GetString("USER0ParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// USER10 to USER19 come before USER1 because, after the shared "USER1", the digit "0" is
        /// compared with "P", and digits sort before letters. By the same rule, USER2, USER3 and
        /// USER4 each follow the tens that share their first digit.
        /// </summary>
        public static string USER10ParamCaption {
            get {
                return ResourceManager.GetString("USER10ParamCaption", resourceCulture);
            }
        }
        
        public static string USER11ParamCaption {
            get {
                return ResourceManager.GetString("USER11ParamCaption", resourceCulture);
            }
        }
        
        public static string USER12ParamCaption {
            get {
                return ResourceManager.GetString("USER12ParamCaption", resourceCulture);
            }
        }
        
        public static string USER13ParamCaption {
            get {
                return ResourceManager.GetString("USER13ParamCaption", resourceCulture);
            }
        }
        
        public static string USER14ParamCaption {
            get {
                return ResourceManager.GetString("USER14ParamCaption", resourceCulture);
            }
        }
        
        public static string USER15ParamCaption {
            get {
                return ResourceManager.GetString("USER15ParamCaption", resourceCulture);
            }
        }
        
        public static string USER16ParamCaption {
            get {
                return ResourceManager.GetString("USER16ParamCaption", resourceCulture);
            }
        }
        
        public static string USER17ParamCaption {
            get {
                return ResourceManager.GetString("USER17ParamCaption", resourceCulture);
            }
        }
        
        public static string USER18ParamCaption {
            get {
                return ResourceManager.GetString("USER18ParamCaption", resourceCulture);
            }
        }
        
        public static string USER19ParamCaption {
            get {
                return ResourceManager.GetString("USER19ParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sits after USER19 and before USER20, not next to USER0.
        /// </summary>
        public static string USER1ParamCaption {
            get {
                return ResourceManager.GetString("USER1ParamCaption", resourceCulture);
            }
        }
        
        public static string USER20ParamCaption {
            get {
                return ResourceManager.GetString("USER20ParamCaption", resourceCulture);
            }
        }
        
        public static string USER21ParamCaption {
            get {
                return ResourceManager.GetString("USER21ParamCaption", resourceCulture);
            }
        }
        
        public static string USER22ParamCaption {
            get {
                return ResourceManager.GetString("USER22ParamCaption", resourceCulture);
            }
        }
        
        public static string USER23ParamCaption {
            get {
                return ResourceManager.GetString("USER23ParamCaption", resourceCulture);
            }
        }
        
        public static string USER24ParamCaption {
            get {
                return ResourceManager.GetString("USER24ParamCaption", resourceCulture);
            }
        }
        
        public static string USER25ParamCaption {
            get {
                return ResourceManager.GetString("USER25ParamCaption", resourceCulture);
            }
        }
        
        public static string USER26ParamCaption {
            get {
                return ResourceManager.GetString("USER26ParamCaption", resourceCulture);
            }
        }
        
        public static string USER27ParamCaption {
            get {
                return ResourceManager.GetString("USER27ParamCaption", resourceCulture);
            }
        }
        
        public static string USER28ParamCaption {
            get {
                return ResourceManager.GetString("USER28ParamCaption", resourceCulture);
            }
        }
        
        public static string USER29ParamCaption {
            get {
                return ResourceManager.GetString("USER29ParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Placed after USER29ParamCaption because "P" after "USER2" sorts after any digit.
        /// </summary>
        public static string USER2ParamCaption {
            get {
                return ResourceManager.GetString("USER2ParamCaption", resourceCulture);
            }
        }
        
        public static string USER30ParamCaption {
            get {
                return ResourceManager.GetString("USER30ParamCaption", resourceCulture);
            }
        }
        
        public static string USER31ParamCaption {
            get {
                return ResourceManager.GetString("USER31ParamCaption", resourceCulture);
            }
        }
        
        public static string USER32ParamCaption {
            get {
                return ResourceManager.GetString("USER32ParamCaption", resourceCulture);
            }
        }
        
        public static string USER33ParamCaption {
            get {
                return ResourceManager.GetString("USER33ParamCaption", resourceCulture);
            }
        }
        
        public static string USER34ParamCaption {
            get {
                return ResourceManager.GetString("USER34ParamCaption", resourceCulture);
            }
        }
        
        public static string USER35ParamCaption {
            get {
                return ResourceManager.GetString("USER35ParamCaption", resourceCulture);
            }
        }
        
        public static string USER36ParamCaption {
            get {
                return ResourceManager.GetString("USER36ParamCaption", resourceCulture);
            }
        }
        
        public static string USER37ParamCaption {
            get {
                return ResourceManager.GetString("USER37ParamCaption", resourceCulture);
            }
        }
        
        public static string USER38ParamCaption {
            get {
                return ResourceManager.GetString("USER38ParamCaption", resourceCulture);
            }
        }
        
        public static string USER39ParamCaption {
            get {
                return ResourceManager.GetString("USER39ParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Placed after USER39ParamCaption by the same digit-before-letter rule.
        /// </summary>
        public static string USER3ParamCaption {
            get {
                return ResourceManager.GetString("USER3ParamCaption", resourceCulture);
            }
        }
        
        public static string USER40ParamCaption {
            get {
                return ResourceManager.GetString("USER40ParamCaption", resourceCulture);
            }
        }
        
        public static string USER41ParamCaption {
            get {
                return ResourceManager.GetString("USER41ParamCaption", resourceCulture);
            }
        }
        
        public static string USER42ParamCaption {
            get {
                return ResourceManager.GetString("USER42ParamCaption", resourceCulture);
            }
        }
        
        public static string USER43ParamCaption {
            get {
                return ResourceManager.GetString("USER43ParamCaption", resourceCulture);
            }
        }
        
        public static string USER44ParamCaption {
            get {
                return ResourceManager.GetString("USER44ParamCaption", resourceCulture);
            }
        }
        
        public static string USER45ParamCaption {
            get {
                return ResourceManager.GetString("USER45ParamCaption", resourceCulture);
            }
        }
        
        public static string USER46ParamCaption {
            get {
                return ResourceManager.GetString("USER46ParamCaption", resourceCulture);
            }
        }
        
        public static string USER47ParamCaption {
            get {
                return ResourceManager.GetString("USER47ParamCaption", resourceCulture);
            }
        }
        
        public static string USER48ParamCaption {
            get {
                return ResourceManager.GetString("USER48ParamCaption", resourceCulture);
            }
        }
        
        public static string USER49ParamCaption {
            get {
                return ResourceManager.GetString("USER49ParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// USER4 follows USER49, and USER5 to USER9 then close the series. To find a single-digit
        /// member, look after the forties, not at the start.
        /// </summary>
        public static string USER4ParamCaption {
            get {
                return ResourceManager.GetString("USER4ParamCaption", resourceCulture);
            }
        }
        
        public static string USER5ParamCaption {
            get {
                return ResourceManager.GetString("USER5ParamCaption", resourceCulture);
            }
        }
        
        public static string USER6ParamCaption {
            get {
                return ResourceManager.GetString("USER6ParamCaption", resourceCulture);
            }
        }
        
        public static string USER7ParamCaption {
            get {
                return ResourceManager.GetString("USER7ParamCaption", resourceCulture);
            }
        }
        
        public static string USER8ParamCaption {
            get {
                return ResourceManager.GetString("USER8ParamCaption", resourceCulture);
            }
        }
        
        public static string USER9ParamCaption {
            get {
                return ResourceManager.GetString("USER9ParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// UserAnnotationDoesnotExist and UserAnnotationNotExistCaption are distinct entries.
        /// Choosing between them changes which stored text appears, not how it is fetched.
        /// </summary>
        public static string UserAnnotationDoesnotExist {
            get {
                return ResourceManager.GetString("UserAnnotationDoesnotExist", resourceCulture);
            }
        }
        
        public static string UserAnnotationNotExistCaption {
            get {
                return ResourceManager.GetString("UserAnnotationNotExistCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The "Atrribute" spelling is part of the key, so this series and the later UserAttribute
        /// series resolve to different entries. For example, the text passed here is exactly
        /// "UserAtrribute10Caption", which cannot match an entry spelled with "Attribute".
        /// </summary>
        public static string UserAtrribute10Caption {
            get {
                return ResourceManager.GetString("UserAtrribute10Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute11Caption {
            get {
                return ResourceManager.GetString("UserAtrribute11Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute12Caption {
            get {
                return ResourceManager.GetString("UserAtrribute12Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute13Caption {
            get {
                return ResourceManager.GetString("UserAtrribute13Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute14Caption {
            get {
                return ResourceManager.GetString("UserAtrribute14Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute15Caption {
            get {
                return ResourceManager.GetString("UserAtrribute15Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute16Caption {
            get {
                return ResourceManager.GetString("UserAtrribute16Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute17Caption {
            get {
                return ResourceManager.GetString("UserAtrribute17Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute18Caption {
            get {
                return ResourceManager.GetString("UserAtrribute18Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute19Caption {
            get {
                return ResourceManager.GetString("UserAtrribute19Caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This series runs from 1 to 50, with no 0 member. UserAtrribute1Caption is placed after
        /// the teens for the same digit-before-letter reason as the USER series.
        /// </summary>
        public static string UserAtrribute1Caption {
            get {
                return ResourceManager.GetString("UserAtrribute1Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute20Caption {
            get {
                return ResourceManager.GetString("UserAtrribute20Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute21Caption {
            get {
                return ResourceManager.GetString("UserAtrribute21Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute22Caption {
            get {
                return ResourceManager.GetString("UserAtrribute22Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute23Caption {
            get {
                return ResourceManager.GetString("UserAtrribute23Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute24Caption {
            get {
                return ResourceManager.GetString("UserAtrribute24Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute25Caption {
            get {
                return ResourceManager.GetString("UserAtrribute25Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute26Caption {
            get {
                return ResourceManager.GetString("UserAtrribute26Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute27Caption {
            get {
                return ResourceManager.GetString("UserAtrribute27Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute28Caption {
            get {
                return ResourceManager.GetString("UserAtrribute28Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute29Caption {
            get {
                return ResourceManager.GetString("UserAtrribute29Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute2Caption {
            get {
                return ResourceManager.GetString("UserAtrribute2Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute30Caption {
            get {
                return ResourceManager.GetString("UserAtrribute30Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute31Caption {
            get {
                return ResourceManager.GetString("UserAtrribute31Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute32Caption {
            get {
                return ResourceManager.GetString("UserAtrribute32Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute33Caption {
            get {
                return ResourceManager.GetString("UserAtrribute33Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute34Caption {
            get {
                return ResourceManager.GetString("UserAtrribute34Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute35Caption {
            get {
                return ResourceManager.GetString("UserAtrribute35Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute36Caption {
            get {
                return ResourceManager.GetString("UserAtrribute36Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute37Caption {
            get {
                return ResourceManager.GetString("UserAtrribute37Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute38Caption {
            get {
                return ResourceManager.GetString("UserAtrribute38Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute39Caption {
            get {
                return ResourceManager.GetString("UserAtrribute39Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute3Caption {
            get {
                return ResourceManager.GetString("UserAtrribute3Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute40Caption {
            get {
                return ResourceManager.GetString("UserAtrribute40Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute41Caption {
            get {
                return ResourceManager.GetString("UserAtrribute41Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute42Caption {
            get {
                return ResourceManager.GetString("UserAtrribute42Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute43Caption {
            get {
                return ResourceManager.GetString("UserAtrribute43Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute44Caption {
            get {
                return ResourceManager.GetString("UserAtrribute44Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute45Caption {
            get {
                return ResourceManager.GetString("UserAtrribute45Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute46Caption {
            get {
                return ResourceManager.GetString("UserAtrribute46Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute47Caption {
            get {
                return ResourceManager.GetString("UserAtrribute47Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute48Caption {
            get {
                return ResourceManager.GetString("UserAtrribute48Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute49Caption {
            get {
                return ResourceManager.GetString("UserAtrribute49Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute4Caption {
            get {
                return ResourceManager.GetString("UserAtrribute4Caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sits between the 4 and 5 members. After the shared "UserAtrribute5", "0" is compared
        /// with "C", and the digit sorts first.
        /// </summary>
        public static string UserAtrribute50Caption {
            get {
                return ResourceManager.GetString("UserAtrribute50Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute5Caption {
            get {
                return ResourceManager.GetString("UserAtrribute5Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute6Caption {
            get {
                return ResourceManager.GetString("UserAtrribute6Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute7Caption {
            get {
                return ResourceManager.GetString("UserAtrribute7Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute8Caption {
            get {
                return ResourceManager.GetString("UserAtrribute8Caption", resourceCulture);
            }
        }
        
        public static string UserAtrribute9Caption {
            get {
                return ResourceManager.GetString("UserAtrribute9Caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This series begins at 0, while the Atrribute series above begins at 1. The code links no
        /// number in one series to a number in the other, so any correspondence between them is up
        /// to callers.
        /// </summary>
        public static string UserAttribute0Caption {
            get {
                return ResourceManager.GetString("UserAttribute0Caption", resourceCulture);
            }
        }
        
        public static string UserAttribute10Caption {
            get {
                return ResourceManager.GetString("UserAttribute10Caption", resourceCulture);
            }
        }
        
        public static string UserAttribute11Caption {
            get {
                return ResourceManager.GetString("UserAttribute11Caption", resourceCulture);
            }
        }
        
        public static string UserAttribute12Caption {
            get {
                return ResourceManager.GetString("UserAttribute12Caption", resourceCulture);
            }
        }
        
        public static string UserAttribute13Caption {
            get {
                return ResourceManager.GetString("UserAttribute13Caption", resourceCulture);
            }
        }
        
        public static string UserAttribute14Caption {
            get {
                return ResourceManager.GetString("UserAttribute14Caption", resourceCulture);
            }
        }
        
        public static string UserAttribute15Caption {
            get {
                return ResourceManager.GetString("UserAttribute15Caption", resourceCulture);
            }
        }
        
        public static string UserAttribute16Caption {
            get {
                return ResourceManager.GetString("UserAttribute16Caption", resourceCulture);
            }
        }
        
        public static string UserAttribute17Caption {
            get {
                return ResourceManager.GetString("UserAttribute17Caption", resourceCulture);
            }
        }
        
        public static string UserAttribute18Caption {
            get {
                return ResourceManager.GetString("UserAttribute18Caption", resourceCulture);
            }
        }
        
        public static string UserAttribute19Caption {
            get {
                return ResourceManager.GetString("UserAttribute19Caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Follows the teens, as in the other numbered series, because the "C" of Caption sorts
        /// after every digit.
        /// </summary>
        public static string UserAttribute1Caption {
            get {
                return ResourceManager.GetString("UserAttribute1Caption", resourceCulture);
            }
        }
        
        public static string UserAttribute20Caption {
            get {
                return ResourceManager.GetString("UserAttribute20Caption", resourceCulture);
            }
        }
        
        public static string UserAttribute21Caption {
            get {
                return ResourceManager.GetString("UserAttribute21Caption", resourceCulture);
            }
        }
        
        public static string UserAttribute22Caption {
            get {
                return ResourceManager.GetString("UserAttribute22Caption", resourceCulture);
            }
        }
        
        public static string UserAttribute23Caption {
            get {
                return ResourceManager.GetString("UserAttribute23Caption", resourceCulture);
            }
        }
        
        public static string UserAttribute24Caption {
            get {
                return ResourceManager.GetString("UserAttribute24Caption", resourceCulture);
            }
        }
        
        public static string UserAttribute25Caption {
            get {
                return ResourceManager.GetString("UserAttribute25Caption", resourceCulture);
            }
        }
        
        public static string UserAttribute26Caption {
            get {
                return ResourceManager.GetString("UserAttribute26Caption", resourceCulture);
            }
        }
        
        public static string UserAttribute27Caption {
            get {
                return ResourceManager.GetString("UserAttribute27Caption", resourceCulture);
            }
        }
        
        public static string UserAttribute28Caption {
            get {
                return ResourceManager.GetString("UserAttribute28Caption", resourceCulture);
            }
        }
        
        public static string UserAttribute29Caption {
            get {
                return ResourceManager.GetString("UserAttribute29Caption", resourceCulture);
            }
        }
        
        public static string UserAttribute2Caption {
            get {
                return ResourceManager.GetString("UserAttribute2Caption", resourceCulture);
            }
        }
        
        public static string UserAttribute30Caption {
            get {
                return ResourceManager.GetString("UserAttribute30Caption", resourceCulture);
            }
        }
        
        public static string UserAttribute31Caption {
            get {
                return ResourceManager.GetString("UserAttribute31Caption", resourceCulture);
            }
        }
        
        public static string UserAttribute32Caption {
            get {
                return ResourceManager.GetString("UserAttribute32Caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Last member here. A new member needs a key literal equal to its name, and it should go
        /// in its case-insensitive alphabetical place so the order stays searchable.
        /// </summary>
        public static string UserAttribute33Caption {
            get {
                return ResourceManager.GetString("UserAttribute33Caption", resourceCulture);
            }
        }
    }
}
