namespace TALLENEX.Shared.StruCad {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class StruCadSystemStrings {
        
        /// <summary>
        /// The string literal passed to GetString is the resource key, and it is separate from the
        /// property name. Renaming the property leaves the lookup unchanged. Changing the literal
        /// breaks it unless the matching entry in the resource file is renamed too. Keys are
        /// matched case-sensitively unless IgnoreCase is set on the ResourceManager.
        /// </summary>
        public static string LicenseOption81 {
            get {
                // Every read goes back to ResourceManager; nothing is cached in the getter. The
                // text therefore follows whatever culture is in effect at the moment of the call,
                // so a language switch at run time shows up on the next read without restarting.
                return ResourceManager.GetString("LicenseOption81", resourceCulture);
            }
        }
        
        public static string LicenseOption82 {
            get {
                return ResourceManager.GetString("LicenseOption82", resourceCulture);
            }
        }
        
        public static string LicenseOption83 {
            get {
                return ResourceManager.GetString("LicenseOption83", resourceCulture);
            }
        }
        
        public static string LicenseOption84 {
            get {
                return ResourceManager.GetString("LicenseOption84", resourceCulture);
            }
        }
        
        /// <summary>
        /// Members in this file sit in case-insensitive alphabetical order of their names, not in
        /// numeric order. That is why LicenseOption9 comes after LicenseOption84, and the same
        /// order places Licenseption66 after the LicensePorted entries. Insert new entries by that
        /// order to keep them findable.
        /// </summary>
        public static string LicenseOption9 {
            get {
                return ResourceManager.GetString("LicenseOption9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the License Options dialog.
        /// </summary>
        public static string LicenseOptionsCaption {
            get {
                return ResourceManager.GetString("LicenseOptionsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Password Protected dialog.
        /// </summary>
        public static string LicensePasswordProtectedCaption {
            get {
                return ResourceManager.GetString("LicensePasswordProtectedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Permanent Licenses dialog.
        /// </summary>
        public static string LicensePermanentCaption {
            get {
                return ResourceManager.GetString("LicensePermanentCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Ported Licenses Warning dialog.
        /// </summary>
        public static string LicensePortedLicensesWarningCaption {
            get {
                return ResourceManager.GetString("LicensePortedLicensesWarningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Ported License Warning dialog.
        /// </summary>
        public static string LicensePortedLicenseWarningCaption {
            get {
                return ResourceManager.GetString("LicensePortedLicenseWarningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is used exactly as spelled here. The property and the resource entry must keep
        /// the same spelling for the lookup to succeed.
        /// </summary>
        public static string Licenseption66 {
            get {
                return ResourceManager.GetString("Licenseption66", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Ready dialog.
        /// </summary>
        public static string LicenseReadyCaption {
            get {
                return ResourceManager.GetString("LicenseReadyCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Registration OK dialog.
        /// </summary>
        public static string LicenseRegisteredOKCaption {
            get {
                return ResourceManager.GetString("LicenseRegisteredOKCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Key Registration dialog.
        /// </summary>
        public static string LicenseRegisterKeyCaption {
            get {
                return ResourceManager.GetString("LicenseRegisterKeyCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the License Key Registration dialog.
        /// </summary>
        public static string LicenseRegisterLicenseKeyCaption {
            get {
                return ResourceManager.GetString("LicenseRegisterLicenseKeyCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Remote Dongles Warning dialog.
        /// </summary>
        public static string LicenseRemoteDonglesWarningCaption {
            get {
                return ResourceManager.GetString("LicenseRemoteDonglesWarningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Renew License dialog.
        /// </summary>
        public static string LicenseRenewDefaultLicenseCaption {
            get {
                return ResourceManager.GetString("LicenseRenewDefaultLicenseCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter has no summary. Like the others, it returns whatever text the resource file
        /// holds under this key for the active culture, or null if the key is absent.
        /// </summary>
        public static string LicenseRenewDefaultLicenseVersionCaption {
            get {
                return ResourceManager.GetString("LicenseRenewDefaultLicenseVersionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Renewing for Update dialog.
        /// </summary>
        public static string LicenseRenewingLicensesForUpdateCaption {
            get {
                return ResourceManager.GetString("LicenseRenewingLicensesForUpdateCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Renew Licenses once updated dialog.
        /// </summary>
        public static string LicenseRenewLicensesAfterUpdateCaption {
            get {
                return ResourceManager.GetString("LicenseRenewLicensesAfterUpdateCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Renew Licenses dialog.
        /// </summary>
        public static string LicenseRenewLicensesCaption {
            get {
                return ResourceManager.GetString("LicenseRenewLicensesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Retry Previous dialog.
        /// </summary>
        public static string LicenseRetryPreviousCaption {
            get {
                return ResourceManager.GetString("LicenseRetryPreviousCaption", resourceCulture);
            }
        }
        
        public static string LicenseRetrySpecificCaption {
            get {
                return ResourceManager.GetString("LicenseRetrySpecificCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Return License dialog.
        /// </summary>
        public static string LicenseReturnLicenseCaption {
            get {
                return ResourceManager.GetString("LicenseReturnLicenseCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Return Method dialog.
        /// </summary>
        public static string LicenseReturnMethodCaption {
            get {
                return ResourceManager.GetString("LicenseReturnMethodCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Licenses dialog.
        /// </summary>
        public static string LicensesCaption {
            get {
                return ResourceManager.GetString("LicensesCaption", resourceCulture);
            }
        }
        
        public static string LicensesDeleteKeyWarningCaption {
            get {
                return ResourceManager.GetString("LicensesDeleteKeyWarningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Selected License dialog.
        /// </summary>
        public static string LicenseSelectedLicenseCaption {
            get {
                return ResourceManager.GetString("LicenseSelectedLicenseCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Password Required dialog.
        /// </summary>
        public static string LicenseSelectedLicenseNeedsPasswordCaption {
            get {
                return ResourceManager.GetString("LicenseSelectedLicenseNeedsPasswordCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Server Machine ID dialog.
        /// </summary>
        public static string LicenseServerMachineIDCaption {
            get {
                return ResourceManager.GetString("LicenseServerMachineIDCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Stand Alone from Portable dialog.
        /// </summary>
        public static string LicenseStandAloneFromPortableCaption {
            get {
                return ResourceManager.GetString("LicenseStandAloneFromPortableCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Create Stand Alone License dialog.
        /// </summary>
        public static string LicenseStandAloneLicenseCaption {
            get {
                return ResourceManager.GetString("LicenseStandAloneLicenseCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Start dialog.
        /// </summary>
        public static string LicenseStartCaption {
            get {
                return ResourceManager.GetString("LicenseStartCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Startup dialog.
        /// </summary>
        public static string LicenseStartupCaption {
            get {
                return ResourceManager.GetString("LicenseStartupCaption", resourceCulture);
            }
        }
        
        public static string LicenseStruCadKeyRegistrationEmailCaption {
            get {
                return ResourceManager.GetString("LicenseStruCadKeyRegistrationEmailCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the StruCad Licenses dialog.
        /// </summary>
        public static string LicenseStruCadLicensesCaption {
            get {
                return ResourceManager.GetString("LicenseStruCadLicensesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Borrow Successful dialog.
        /// </summary>
        public static string LicenseSuccessfullyBorrowedCaption {
            get {
                return ResourceManager.GetString("LicenseSuccessfullyBorrowedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Renew of Borrow Successful dialog.
        /// </summary>
        public static string LicenseSuccessfullyRenewedCaption {
            get {
                return ResourceManager.GetString("LicenseSuccessfullyRenewedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Return of Borrow Successful dialog.
        /// </summary>
        public static string LicenseSuccessfullyReturnedCaption {
            get {
                return ResourceManager.GetString("LicenseSuccessfullyReturnedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the title of the License dialog.
        /// </summary>
        public static string LicenseTitleCaption {
            get {
                return ResourceManager.GetString("LicenseTitleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the License Type column of the License dialog.
        /// </summary>
        public static string LicenseTypeCaption {
            get {
                return ResourceManager.GetString("LicenseTypeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Unable To Use Current License dialog.
        /// </summary>
        public static string LicenseUnableToUseCurrentLicenseCaption1 {
            get {
                return ResourceManager.GetString("LicenseUnableToUseCurrentLicenseCaption1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Unable To Use Default License dialog.
        /// </summary>
        public static string LicenseUnableToUseDefaultLicenseCaption {
            get {
                return ResourceManager.GetString("LicenseUnableToUseDefaultLicenseCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Unable To Use Previous License dialog.
        /// </summary>
        public static string LicenseUnableToUsePreviousLicenseCaption {
            get {
                return ResourceManager.GetString("LicenseUnableToUsePreviousLicenseCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Unknown Ported License Origin dialog.
        /// </summary>
        public static string LicenseUnknownPortedLicenseOriginCaption {
            get {
                return ResourceManager.GetString("LicenseUnknownPortedLicenseOriginCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Update Default License dialog.
        /// </summary>
        public static string LicenseUpdateDefaultLicenseCaption {
            get {
                return ResourceManager.GetString("LicenseUpdateDefaultLicenseCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Updated Modules dialog.
        /// </summary>
        public static string LicenseUpdatedModulesCaption {
            get {
                return ResourceManager.GetString("LicenseUpdatedModulesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// LicenseUpdates and LicenseUpdatesCaption are separate keys, so each can carry different
        /// text. A caller that needs the dialog caption must read LicenseUpdatesCaption.
        /// </summary>
        public static string LicenseUpdates {
            get {
                return ResourceManager.GetString("LicenseUpdates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Updates dialog.
        /// </summary>
        public static string LicenseUpdatesCaption {
            get {
                return ResourceManager.GetString("LicenseUpdatesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Update Details dialog.
        /// </summary>
        public static string LicenseUpdatesDescriptionCaption {
            get {
                return ResourceManager.GetString("LicenseUpdatesDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the License dialog.
        /// </summary>
        public static string LicenseViewInformtionCaption {
            // The key is used exactly as spelled here. A change to the spelling in either this
            // literal or the resource file makes the getter return null.
            get {
                return ResourceManager.GetString("LicenseViewInformtionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Keys dialog.
        /// </summary>
        public static string LicenseViewKeysCaption {
            get {
                return ResourceManager.GetString("LicenseViewKeysCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Restrictions dialog.
        /// </summary>
        public static string LicenseViewRestrictionsCaption {
            get {
                return ResourceManager.GetString("LicenseViewRestrictionsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Status dialog.
        /// </summary>
        public static string LicenseViewStatusCaption {
            get {
                return ResourceManager.GetString("LicenseViewStatusCaption", resourceCulture);
            }
        }
        
        public static string LicenseYesCaption {
            get {
                return ResourceManager.GetString("LicenseYesCaption", resourceCulture);
            }
        }
        
        public static string LicenseYouMustEnterAnActionCodeCaption {
            get {
                return ResourceManager.GetString("LicenseYouMustEnterAnActionCodeCaption", resourceCulture);
            }
        }
        
        public static string LicenseYouMustSelectADongleCaption {
            get {
                return ResourceManager.GetString("LicenseYouMustSelectADongleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Your License dialog.
        /// </summary>
        public static string LicenseYourLicenseCaption {
            get {
                return ResourceManager.GetString("LicenseYourLicenseCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Your License with Errors dialog.
        /// </summary>
        public static string LicenseYourLicenseWithErrorsCaption {
            get {
                return ResourceManager.GetString("LicenseYourLicenseWithErrorsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Light dialog.
        /// </summary>
        public static string LightCaption {
            get {
                return ResourceManager.GetString("LightCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Lights dialog.
        /// </summary>
        public static string LightsCaption {
            get {
                return ResourceManager.GetString("LightsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Like To Zip Doc File dialog.
        /// </summary>
        public static string LikeToZipDocFileCaption {
            get {
                return ResourceManager.GetString("LikeToZipDocFileCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Limited Updates Available dialog.
        /// </summary>
        public static string LimitedUpdatesAvailableNotOnMaintenanceCaption {
            get {
                return ResourceManager.GetString("LimitedUpdatesAvailableNotOnMaintenanceCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Line1 dialog.
        /// </summary>
        public static string Line1Caption {
            get {
                return ResourceManager.GetString("Line1Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Line2 dialog.
        /// </summary>
        public static string Line2Caption {
            get {
                return ResourceManager.GetString("Line2Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Line3 dialog.
        /// </summary>
        public static string Line3Caption {
            get {
                return ResourceManager.GetString("Line3Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Line4 dialog.
        /// </summary>
        public static string Line4Caption {
            get {
                return ResourceManager.GetString("Line4Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Linear Attenuation dialog.
        /// </summary>
        public static string LinearAttenuationCaption {
            get {
                return ResourceManager.GetString("LinearAttenuationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the description of the Linear Attenuation property.
        /// </summary>
        public static string LinearAttenuationDescriptionCaption {
            get {
                return ResourceManager.GetString("LinearAttenuationDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Linear dialog.
        /// </summary>
        public static string LinearCaption {
            get {
                return ResourceManager.GetString("LinearCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Linear Mass dialog.
        /// </summary>
        public static string LinearMassCaption {
            get {
                return ResourceManager.GetString("LinearMassCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Line dialog.
        /// </summary>
        public static string LineCaption {
            get {
                return ResourceManager.GetString("LineCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Lines dialog.
        /// </summary>
        public static string LinesCaption {
            get {
                return ResourceManager.GetString("LinesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Line Style dialog.
        /// </summary>
        public static string LineStyleCaption {
            get {
                return ResourceManager.GetString("LineStyleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Line Width dialog.
        /// </summary>
        public static string LineWidthCaption {
            get {
                return ResourceManager.GetString("LineWidthCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Link dialog.
        /// </summary>
        public static string LinkCaption {
            get {
                return ResourceManager.GetString("LinkCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Links dialog.
        /// </summary>
        public static string LinksCaption {
            get {
                return ResourceManager.GetString("LinksCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Curve Mapping dialog.
        /// </summary>
        public static string LinksFWExplicitMappingCurve {
            get {
                return ResourceManager.GetString("LinksFWExplicitMappingCurve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Explicit Mapping Linear dialog.
        /// </summary>
        public static string LinksFWExplictMappingLinear {
            // The key is used exactly as spelled here, and it differs from the neighbouring
            // LinksFWExplicitMappingCurve key. Each literal must match its own resource entry.
            get {
                return ResourceManager.GetString("LinksFWExplictMappingLinear", resourceCulture);
            }
        }
        
        public static string LinksFWExportCrossRefCancel {
            get {
                return ResourceManager.GetString("LinksFWExportCrossRefCancel", resourceCulture);
            }
        }
        
        public static string LinksFWExportQuerieModelDB {
            get {
                return ResourceManager.GetString("LinksFWExportQuerieModelDB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Done dialog.
        /// </summary>
        public static string LinksFWFinished {
            get {
                return ResourceManager.GetString("LinksFWFinished", resourceCulture);
            }
        }
        
        /// <summary>
        /// LinksFWFinished and LinksFWFinishedButton are separate keys. Changing the text of one
        /// does not change the other.
        /// </summary>
        public static string LinksFWFinishedButton {
            get {
                return ResourceManager.GetString("LinksFWFinishedButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Zoom dialog.
        /// </summary>
        public static string LinksFWFinishedZoomLabelModelData {
            get {
                return ResourceManager.GetString("LinksFWFinishedZoomLabelModelData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Zoom No Data dialog.
        /// </summary>
        public static string LinksFWFinishedZoomLabelNoModelData {
            get {
                return ResourceManager.GetString("LinksFWFinishedZoomLabelNoModelData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Access Database dialog.
        /// </summary>
        public static string LinksFWImportAccessShapesDB {
            get {
                return ResourceManager.GetString("LinksFWImportAccessShapesDB", resourceCulture);
            }
        }
        
        public static string LinksFWImportConfirm {
            get {
                return ResourceManager.GetString("LinksFWImportConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Importing dialog.
        /// </summary>
        public static string LinksFWImportingRevisions {
            get {
                return ResourceManager.GetString("LinksFWImportingRevisions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Revisions Error dialog.
        /// </summary>
        public static string LinksFWImportRevisionsError {
            get {
                return ResourceManager.GetString("LinksFWImportRevisionsError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Next dialog.
        /// </summary>
        public static string LinksFWNextButton {
            get {
                return ResourceManager.GetString("LinksFWNextButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Ports dialog.
        /// </summary>
        public static string LinksFWPortsCaption {
            get {
                return ResourceManager.GetString("LinksFWPortsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Ports Text dialog.
        /// </summary>
        public static string LinksFWPortsText {
            get {
                return ResourceManager.GetString("LinksFWPortsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Processing Export dialog.
        /// </summary>
        public static string LinksFWProcessingForExport {
            get {
                return ResourceManager.GetString("LinksFWProcessingForExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Processing Input dialog.
        /// </summary>
        public static string LinksFWProcessingForImport {
            get {
                return ResourceManager.GetString("LinksFWProcessingForImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Transfer has Been Aborted dialog.
        /// </summary>
        public static string LinksFWTransferAbort {
            get {
                return ResourceManager.GetString("LinksFWTransferAbort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Update dialog.
        /// </summary>
        public static string LinksFWUpdateCaption {
            get {
                return ResourceManager.GetString("LinksFWUpdateCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the Update question.
        /// </summary>
        public static string LinksFWUpdateText {
            get {
                return ResourceManager.GetString("LinksFWUpdateText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the AISC 2000 dialog.
        /// </summary>
        public static string LinksMappingAISC2000 {
            get {
                return ResourceManager.GetString("LinksMappingAISC2000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the AISC 2001 dialog.
        /// </summary>
        public static string LinksMappingAISC2001 {
            get {
                return ResourceManager.GetString("LinksMappingAISC2001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the AISC-M 2001 dialog.
        /// </summary>
        public static string LinksMappingAISCM2001 {
            get {
                return ResourceManager.GetString("LinksMappingAISCM2001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the ASTM dialog.
        /// </summary>
        public static string LinksMappingASTM {
            get {
                return ResourceManager.GetString("LinksMappingASTM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the ASTM 1994 dialog.
        /// </summary>
        public static string LinksMappingASTM1994 {
            get {
                return ResourceManager.GetString("LinksMappingASTM1994", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the ASTM-M dialog.
        /// </summary>
        public static string LinksMappingASTMM {
            get {
                return ResourceManager.GetString("LinksMappingASTMM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the ASTM-M 1994 dialog.
        /// </summary>
        public static string LinksMappingASTMM1994 {
            get {
                return ResourceManager.GetString("LinksMappingASTMM1994", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the AUSTRALIAN 1994 dialog.
        /// </summary>
        public static string LinksMappingAUSTRALIAN1994 {
            get {
                return ResourceManager.GetString("LinksMappingAUSTRALIAN1994", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the BRITISH-1 dialog.
        /// </summary>
        public static string LinksMappingBRITISH1 {
            get {
                return ResourceManager.GetString("LinksMappingBRITISH1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the BRITISH-2 dialog.
        /// </summary>
        public static string LinksMappingBRITISH2 {
            get {
                return ResourceManager.GetString("LinksMappingBRITISH2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Confirm Grade Search dialog.
        /// </summary>
        public static string LinksMappingConfirmSearchCaption {
            get {
                return ResourceManager.GetString("LinksMappingConfirmSearchCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the text of the Confirm Grade Search dialog.
        /// </summary>
        public static string LinksMappingConfirmSearchText {
            get {
                return ResourceManager.GetString("LinksMappingConfirmSearchText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Delete Rows dialog.
        /// </summary>
        public static string LinksMappingDeleteRowsCaption {
            get {
                return ResourceManager.GetString("LinksMappingDeleteRowsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Delete Subsets dialog.
        /// </summary>
        public static string LinksMappingDeleteSubsetsCaption {
            get {
                return ResourceManager.GetString("LinksMappingDeleteSubsetsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Links Mapping Subset Description dialog.
        /// </summary>
        public static string LinksMappingDescriptionCaption {
            get {
                return ResourceManager.GetString("LinksMappingDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Duplicate Mappings dialog.
        /// </summary>
        public static string LinksMappingDuplicateMappingsCaption {
            get {
                return ResourceManager.GetString("LinksMappingDuplicateMappingsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the Duplicate Mappings question.
        /// </summary>
        public static string LinksMappingDuplicateMappingsText {
            get {
                return ResourceManager.GetString("LinksMappingDuplicateMappingsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Duplicate Subsets dialog.
        /// </summary>
        public static string LinksMappingDuplicateSubsetCaption {
            get {
                return ResourceManager.GetString("LinksMappingDuplicateSubsetCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the Links Mapping Duplicate Subset question.
        /// </summary>
        public static string LinksMappingDuplicateSubsetText {
            get {
                return ResourceManager.GetString("LinksMappingDuplicateSubsetText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the End Type dialog.
        /// </summary>
        public static string LinksMappingEndTypeCaption {
            get {
                return ResourceManager.GetString("LinksMappingEndTypeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the European dialog.
        /// </summary>
        public static string LinksMappingEUROPEAN {
            get {
                return ResourceManager.GetString("LinksMappingEUROPEAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Foreign Name dialog.
        /// </summary>
        public static string LinksMappingForeignNameCaption {
            get {
                return ResourceManager.GetString("LinksMappingForeignNameCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Grade dialog.
        /// </summary>
        public static string LinksMappingGradeCaption {
            get {
                return ResourceManager.GetString("LinksMappingGradeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Grade Subset Description dialog.
        /// </summary>
        public static string LinksMappingGradeSubsetDescription {
            get {
                return ResourceManager.GetString("LinksMappingGradeSubsetDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the IFCGrades dialog.
        /// </summary>
        public static string LinksMappingIFCGrades {
            get {
                return ResourceManager.GetString("LinksMappingIFCGrades", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the IFCStocks dialog.
        /// </summary>
        public static string LinksMappingIFCStocks {
            get {
                return ResourceManager.GetString("LinksMappingIFCStocks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Invalid Subset dialog.
        /// </summary>
        public static string LinksMappingInvalidSubsetCaption {
            get {
                return ResourceManager.GetString("LinksMappingInvalidSubsetCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the text of the Invalid Subset dialog.
        /// </summary>
        public static string LinksMappingInvalidSubsetText {
            get {
                return ResourceManager.GetString("LinksMappingInvalidSubsetText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Mapped dialog.
        /// </summary>
        public static string LinksMappingMappedCaption {
            get {
                return ResourceManager.GetString("LinksMappingMappedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Name dialog.
        /// </summary>
        public static string LinksMappingNameCaption {
            get {
                return ResourceManager.GetString("LinksMappingNameCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Native Name dialog.
        /// </summary>
        public static string LinksMappingNativeNameCaption {
            get {
                return ResourceManager.GetString("LinksMappingNativeNameCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Selected dialog.
        /// </summary>
        public static string LinksMappingSelectedCaption {
            get {
                return ResourceManager.GetString("LinksMappingSelectedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Standard dialog.
        /// </summary>
        public static string LinksMappingStandardCaption {
            get {
                return ResourceManager.GetString("LinksMappingStandardCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Stock dialog.
        /// </summary>
        public static string LinksMappingStockCaption {
            get {
                return ResourceManager.GetString("LinksMappingStockCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Stock Subset Description dialog.
        /// </summary>
        public static string LinksMappingStockSubsetDescription {
            get {
                return ResourceManager.GetString("LinksMappingStockSubsetDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Subset dialog.
        /// </summary>
        public static string LinksMappingSubsetCaption {
            get {
                return ResourceManager.GetString("LinksMappingSubsetCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the System Provided Subset dialog.
        /// </summary>
        public static string LinksMappingSystemSubsetCaption {
            get {
                return ResourceManager.GetString("LinksMappingSystemSubsetCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the text of the System Provided Subset dialog.
        /// </summary>
        public static string LinksMappingSystemSubsetText {
            get {
                return ResourceManager.GetString("LinksMappingSystemSubsetText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Type dialog.
        /// </summary>
        public static string LinksMappingTypeCaption {
            get {
                return ResourceManager.GetString("LinksMappingTypeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Unspecified Subsets dialog.
        /// </summary>
        public static string LinksMappingUnspecifiedSubsetsCaption {
            get {
                return ResourceManager.GetString("LinksMappingUnspecifiedSubsetsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the text of the Unspecified Subsets dialog.
        /// </summary>
        public static string LinksMappingUnspecifiedSubsetsText {
            get {
                return ResourceManager.GetString("LinksMappingUnspecifiedSubsetsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Cad Pointer dialog.
        /// </summary>
        public static string LinksRevCadPointerCaption {
            get {
                return ResourceManager.GetString("LinksRevCadPointerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the End Type A dialog.
        /// </summary>
        public static string LinksRevEndTypeA {
            get {
                return ResourceManager.GetString("LinksRevEndTypeA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the End Type B dialog.
        /// </summary>
        public static string LinksRevEndTypeB {
            get {
                return ResourceManager.GetString("LinksRevEndTypeB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the End X dialog.
        /// </summary>
        public static string LinksRevEndXCaption {
            get {
                return ResourceManager.GetString("LinksRevEndXCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the End Y dialog.
        /// </summary>
        public static string LinksRevEndYCaption {
            get {
                return ResourceManager.GetString("LinksRevEndYCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the End Z dialog.
        /// </summary>
        public static string LinksRevEndZCaption {
            get {
                return ResourceManager.GetString("LinksRevEndZCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Global A X dialog.
        /// </summary>
        public static string LinksRevGlobalAXCaption {
            get {
                return ResourceManager.GetString("LinksRevGlobalAXCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Global A Y dialog.
        /// </summary>
        public static string LinksRevGlobalAYCaption {
            get {
                return ResourceManager.GetString("LinksRevGlobalAYCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Global A Z dialog.
        /// </summary>
        public static string LinksRevGlobalAZCaption {
            get {
                return ResourceManager.GetString("LinksRevGlobalAZCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Global B X dialog.
        /// </summary>
        public static string LinksRevGlobalBXCaption {
            get {
                return ResourceManager.GetString("LinksRevGlobalBXCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Global B Y dialog.
        /// </summary>
        public static string LinksRevGlobalBYCaption {
            get {
                return ResourceManager.GetString("LinksRevGlobalBYCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Global B Z dialog.
        /// </summary>
        public static string LinksRevGlobalBZCaption {
            get {
                return ResourceManager.GetString("LinksRevGlobalBZCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Grade dialog.
        /// </summary>
        public static string LinksRevGradeCaption {
            get {
                return ResourceManager.GetString("LinksRevGradeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Grid Index dialog.
        /// </summary>
        public static string LinksRevGridIndex {
            get {
                return ResourceManager.GetString("LinksRevGridIndex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Grid Name dialog.
        /// </summary>
        public static string LinksRevGridName {
            get {
                return ResourceManager.GetString("LinksRevGridName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the GUID dialog.
        /// </summary>
        public static string LinksRevGUIDCaption {
            get {
                return ResourceManager.GetString("LinksRevGUIDCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Import dialog.
        /// </summary>
        public static string LinksRevImportCaption {
            get {
                return ResourceManager.GetString("LinksRevImportCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Import ID dialog.
        /// </summary>
        public static string LinksRevImportIDCaption {
            get {
                return ResourceManager.GetString("LinksRevImportIDCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Local X dialog.
        /// </summary>
        public static string LinksRevLocalXCaption {
            get {
                return ResourceManager.GetString("LinksRevLocalXCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Local Y dialog.
        /// </summary>
        public static string LinksRevLocalYCaption {
            get {
                return ResourceManager.GetString("LinksRevLocalYCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Rotation dialog.
        /// </summary>
        public static string LinksRevRotationCaption {
            get {
                return ResourceManager.GetString("LinksRevRotationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Side Of Steel dialog.
        /// </summary>
        public static string LinksRevSideOfSteelCaption {
            get {
                return ResourceManager.GetString("LinksRevSideOfSteelCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Start X dialog.
        /// </summary>
        public static string LinksRevStartXCaption {
            get {
                return ResourceManager.GetString("LinksRevStartXCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Start Y dialog.
        /// </summary>
        public static string LinksRevStartYCaption {
            get {
                return ResourceManager.GetString("LinksRevStartYCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Start Z dialog.
        /// </summary>
        public static string LinksRevStartZCaption {
            get {
                return ResourceManager.GetString("LinksRevStartZCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Status dialog.
        /// </summary>
        public static string LinksRevStatusCaption {
            get {
                return ResourceManager.GetString("LinksRevStatusCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Status ID dialog.
        /// </summary>
        public static string LinksRevStatusIDCaption {
            get {
                return ResourceManager.GetString("LinksRevStatusIDCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Stock Size dialog.
        /// </summary>
        public static string LinksRevStockSizeCaption {
            get {
                return ResourceManager.GetString("LinksRevStockSizeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Top Of Steel dialog.
        /// </summary>
        public static string LinksRevTopOfSteelCaption {
            get {
                return ResourceManager.GetString("LinksRevTopOfSteelCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the List dialog.
        /// </summary>
        public static string ListCaption {
            get {
                return ResourceManager.GetString("ListCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the LISTFONT Param dialog.
        /// </summary>
        public static string LISTFONTParamCaption {
            // The upper-case part of this key has to appear exactly as written. With the default
            // case-sensitive lookup, a resource entry named with different casing is not found.
            get {
                return ResourceManager.GetString("LISTFONTParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the LISTS Help dialog.
        /// </summary>
        public static string LISTSHelpCaption {
            get {
                return ResourceManager.GetString("LISTSHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the LISTS Params dialog.
        /// </summary>
        public static string LISTSParamCaption {
            get {
                return ResourceManager.GetString("LISTSParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Lite Mode dialog.
        /// </summary>
        public static string LiteModeCaption {
            get {
                return ResourceManager.GetString("LiteModeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Lithuanian dialog.
        /// </summary>
        public static string LithuanianCaption {
            get {
                return ResourceManager.GetString("LithuanianCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Load Annotations dialog.
        /// </summary>
        public static string LoadAnnotationsCaption {
            get {
                return ResourceManager.GetString("LoadAnnotationsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Load Cam File dialog.
        /// </summary>
        public static string LoadCamFileCaption {
            get {
                return ResourceManager.GetString("LoadCamFileCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Load dialog.
        /// </summary>
        public static string LoadCaption {
            get {
                return ResourceManager.GetString("LoadCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Load Command dialog.
        /// </summary>
        public static string LoadCommandCaption {
            get {
                return ResourceManager.GetString("LoadCommandCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Load Drawing dialog.
        /// </summary>
        public static string LoadDrawingCaption {
            get {
                return ResourceManager.GetString("LoadDrawingCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Loading Member Progress dialog.
        /// </summary>
        public static string LoadingMemberProgress {
            get {
                return ResourceManager.GetString("LoadingMemberProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Local Area Network dialog.
        /// </summary>
        public static string LocalAreaNetworkCaption {
            get {
                return ResourceManager.GetString("LocalAreaNetworkCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Local dialog.
        /// </summary>
        public static string LocalCaption {
            get {
                return ResourceManager.GetString("LocalCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Local Copy Only Invalid Model dialog.
        /// </summary>
        public static string LocalCopyOnlyInvalidModelCaption {
            get {
                return ResourceManager.GetString("LocalCopyOnlyInvalidModelCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Local Copy Only Read Only Warning dialog.
        /// </summary>
        public static string LocalCopyOnlyReadOnlyWarningCaption {
            get {
                return ResourceManager.GetString("LocalCopyOnlyReadOnlyWarningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Local Copy Only Warning dialog.
        /// </summary>
        public static string LocalCopyOnlyWarningCaption {
            get {
                return ResourceManager.GetString("LocalCopyOnlyWarningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Local Model Only dialog.
        /// </summary>
        public static string LocalModelOnlyCaption {
            get {
                return ResourceManager.GetString("LocalModelOnlyCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Local Models dialog.
        /// </summary>
        public static string LocalModelsCaption {
            get {
                return ResourceManager.GetString("LocalModelsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Local Offset X dialog.
        /// </summary>
        public static string LocalOffsetXCaption {
            get {
                return ResourceManager.GetString("LocalOffsetXCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Local Offset Y dialog.
        /// </summary>
        public static string LocalOffsetYCaption {
            get {
                return ResourceManager.GetString("LocalOffsetYCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Local Server dialog.
        /// </summary>
        public static string LocalServerCaption {
            get {
                return ResourceManager.GetString("LocalServerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Locate Command On Ribbon dialog.
        /// </summary>
        public static string LocateCommandOnRibbonCaption {
            get {
                return ResourceManager.GetString("LocateCommandOnRibbonCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Location dialog.
        /// </summary>
        public static string LocationCaption {
            get {
                return ResourceManager.GetString("LocationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Location Not Exists dialog.
        /// </summary>
        public static string LocationNotExistsCaption {
            get {
                return ResourceManager.GetString("LocationNotExistsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Locations dialog.
        /// </summary>
        public static string LocationsCaption {
            get {
                return ResourceManager.GetString("LocationsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Location Search dialog.
        /// </summary>
        public static string LocationSearchCaption {
            get {
                return ResourceManager.GetString("LocationSearchCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the description of the Location Search dialog.
        /// </summary>
        public static string LocationSearchDescriptionCaption {
            get {
                return ResourceManager.GetString("LocationSearchDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Logged dialog.
        /// </summary>
        public static string LoggedCaption {
            get {
                return ResourceManager.GetString("LoggedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Logged In As dialog.
        /// </summary>
        public static string LoggedInAsCaption {
            get {
                return ResourceManager.GetString("LoggedInAsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Logic dialog.
        /// </summary>
        public static string LogicCaption {
            get {
                return ResourceManager.GetString("LogicCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Login dialog.
        /// </summary>
        public static string LoginCaption {
            get {
                return ResourceManager.GetString("LoginCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Login Name Already Exists dialog.
        /// </summary>
        public static string LoginNameAlreadyExistsCaption {
            get {
                return ResourceManager.GetString("LoginNameAlreadyExistsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Log into Server to View dialog.
        /// </summary>
        public static string LogInToServerToViewCaption {
            get {
                return ResourceManager.GetString("LogInToServerToViewCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the User Has Been Deleted dialog.
        /// </summary>
        public static string LoginUserDeletedCaption {
            get {
                return ResourceManager.GetString("LoginUserDeletedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Long Tons dialog.
        /// </summary>
        public static string LongTonsCaption {
            get {
                return ResourceManager.GetString("LongTonsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Long Tons Description dialog.
        /// </summary>
        public static string LongTonsDescriptionCaption {
            get {
                return ResourceManager.GetString("LongTonsDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Lookup Combo dialog.
        /// </summary>
        public static string LookupComboCaption {
            get {
                return ResourceManager.GetString("LookupComboCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Lookup Grid dialog.
        /// </summary>
        public static string LookupGridCaption {
            get {
                return ResourceManager.GetString("LookupGridCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Name Not Exist dialog.
        /// </summary>
        public static string LookupNameNotExistCaption {
            get {
                return ResourceManager.GetString("LookupNameNotExistCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string used for the caption of the Lot dialog.
        /// </summary>
        public static string LotCaption {
            // The last entry in this part of the class. New members that sort after this name
            // alphabetically belong below it.
            get {
                return ResourceManager.GetString("LotCaption", resourceCulture);
            }
        }
    }
}
