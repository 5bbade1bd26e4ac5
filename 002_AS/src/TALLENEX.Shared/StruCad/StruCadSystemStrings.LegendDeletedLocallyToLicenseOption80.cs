namespace TALLENEX.Shared.StruCad {

    public partial class StruCadSystemStrings {
        
        /// <summary>
        ///   Looks up a localized string similar to Deleted Locally.
        /// </summary>
        public static string LegendDeletedLocallyCaption {
            // Each read does a fresh lookup, and nothing is cached here. A change to
            // resourceCulture or to the thread's UI culture therefore shows on the next read, but
            // a caller that keeps the returned string keeps the old text.
            get {
                // The key must match the resource entry name character for character, because
                // lookup is case-sensitive unless the ResourceManager's IgnoreCase is set. When no
                // entry is found in the culture or any fallback parent, GetString returns null
                // rather than throwing, so a mistyped key shows up only as missing text at run
                // time.
                return ResourceManager.GetString("LegendDeletedLocallyCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleted on Server.
        /// </summary>
        public static string LegendDeletedOnServerCaption {
            get {
                // When resourceCulture is null, GetString resolves against the current thread's
                // CurrentUICulture. It then falls back through the parent cultures to the neutral
                // resources.
                return ResourceManager.GetString("LegendDeletedOnServerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Difference found but unable to resolve.
        /// </summary>
        public static string LegendDifferenceErrorCaption {
            get {
                // The named entry must hold a string. GetString throws InvalidOperationException
                // if the resource under this name is of another type, such as an image.
                return ResourceManager.GetString("LegendDifferenceErrorCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Different.
        /// </summary>
        public static string LegendDifferentCaption {
            get {
                // An entry that exists with an empty value comes back as an empty string, not
                // null, so a caller that only tests for null will show a blank caption.
                return ResourceManager.GetString("LegendDifferentCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identical.
        /// </summary>
        public static string LegendIdenticalCaption {
            get {
                return ResourceManager.GetString("LegendIdenticalCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Issued.
        /// </summary>
        public static string LegendIssued {
            get {
                // Unlike its neighbours, this key has no Caption suffix. The property name and key
                // are kept identical, so adding the suffix means changing the property, this
                // string and the resource entry together.
                return ResourceManager.GetString("LegendIssued", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Local New.
        /// </summary>
        public static string LegendOnlyLocalNewCaption {
            get {
                return ResourceManager.GetString("LegendOnlyLocalNewCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server Only.
        /// </summary>
        public static string LegendOnlyServerCaption {
            get {
                return ResourceManager.GetString("LegendOnlyServerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Revised.
        /// </summary>
        public static string LegendRevised {
            get {
                // As with LegendIssued, the key has no Caption suffix and must stay exactly as the
                // resource entry is named.
                return ResourceManager.GetString("LegendRevised", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected.
        /// </summary>
        public static string LegendSelected {
            get {
                return ResourceManager.GetString("LegendSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unissued.
        /// </summary>
        public static string LegendUnissued {
            get {
                // This key also has no Caption suffix. Giving the three legend status keys a
                // common naming pattern means renaming each entry in every culture's resource file
                // as well.
                return ResourceManager.GetString("LegendUnissued", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Length.
        /// </summary>
        public static string LengthCaption {
            get {
                return ResourceManager.GetString("LengthCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lens Flare.
        /// </summary>
        public static string LensFlareCaption {
            get {
                // LensFlareCaption and LensFlareCategoryCaption read separate entries even though
                // their default texts match. A translation can word them differently, and pointing
                // both properties at one key would drop that choice.
                return ResourceManager.GetString("LensFlareCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lens Flare.
        /// </summary>
        public static string LensFlareCategoryCaption {
            get {
                return ResourceManager.GetString("LensFlareCategoryCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The size of lens flare effect to be applied to the selected lights..
        /// </summary>
        public static string LensFlareDescriptionCaption {
            get {
                // This is a description rather than a short caption, so translations are likely to
                // be much longer than the default text.
                return ResourceManager.GetString("LensFlareDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Less Details.
        /// </summary>
        public static string LessDetailsCaption {
            get {
                return ResourceManager.GetString("LessDetailsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Det.
        /// </summary>
        public static string LessDetCaption {
            get {
                // The leading character of this text is a less-than sign. It appears as &lt; in
                // the summary only because XML documentation comments require that escape, and the
                // resource value holds the plain character.
                return ResourceManager.GetString("LessDetCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Less Than.
        /// </summary>
        public static string LessThanCaption {
            get {
                return ResourceManager.GetString("LessThanCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Less Than Or Equal To.
        /// </summary>
        public static string LessThanOrEqualToCaption {
            get {
                return ResourceManager.GetString("LessThanOrEqualToCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Level.
        /// </summary>
        public static string LevelCaption {
            get {
                return ResourceManager.GetString("LevelCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Levels.
        /// </summary>
        public static string LevelsCaption {
            get {
                return ResourceManager.GetString("LevelsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set Current.
        /// </summary>
        public static string LevelsSetCurrentCaption {
            get {
                return ResourceManager.GetString("LevelsSetCurrentCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Action Code.
        /// </summary>
        public static string LicenseActionCodeCaption {
            get {
                return ResourceManager.GetString("LicenseActionCodeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This action code is out of date.
        /// </summary>
        public static string LicenseActionCodeOutOfDateWarningCaption {
            get {
                return ResourceManager.GetString("LicenseActionCodeOutOfDateWarningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Action Code{0} Successfully Applied.
        /// </summary>
        public static string LicenseActionCodesSuccessfullyAppliedCaption {
            get {
                // The text contains the composite format item {0}, so it is meant to go through
                // string.Format with at least one argument. Shown unformatted, the braces appear
                // literally. Every translation must keep {0} and add no higher index such as {1},
                // or string.Format throws FormatException when given one argument. A literal brace
                // in a translation must be doubled.
                return ResourceManager.GetString("LicenseActionCodesSuccessfullyAppliedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Active.
        /// </summary>
        public static string LicenseActiveCaption {
            get {
                return ResourceManager.GetString("LicenseActiveCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to always use this dongle ?.
        /// </summary>
        public static string LicenseAskToAlwaysUseDongleCaption {
            get {
                // The default text includes a space before the question mark. Anything appended to
                // or compared against this caption has to allow for it.
                return ResourceManager.GetString("LicenseAskToAlwaysUseDongleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Available.
        /// </summary>
        public static string LicenseAvailableCaption {
            get {
                return ResourceManager.GetString("LicenseAvailableCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The maximum number of licenses have been borrowed.You cannot check out the license any further.
        /// </summary>
        public static string LicenseAvailableOnlyCaption {
            get {
                // The default text has no space after the first full stop. The value is returned
                // exactly as stored, with no trimming or spacing applied here.
                return ResourceManager.GetString("LicenseAvailableOnlyCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checked Out.
        /// </summary>
        public static string LicenseBorrowedCaption {
            get {
                return ResourceManager.GetString("LicenseBorrowedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Borrow License.
        /// </summary>
        public static string LicenseBorrowLicenseCaption {
            get {
                return ResourceManager.GetString("LicenseBorrowLicenseCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send To Another Person By email.
        /// </summary>
        public static string LicenseByEmailCaption {
            get {
                return ResourceManager.GetString("LicenseByEmailCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to By Internet.
        /// </summary>
        public static string LicenseByInterentCaption {
            get {
                // The key is spelled exactly as the resource entry name. Any change to this
                // spelling has to be made in the resource file of every culture at the same time,
                // or the lookup returns null.
                return ResourceManager.GetString("LicenseByInterentCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot Find License On the Original Server.
        /// </summary>
        public static string LicenseCannotFindLicneseOnOriginalServerCaption {
            get {
                // The key spelling must stay identical to the resource entry name, for the same
                // reason as LicenseByInterentCaption.
                return ResourceManager.GetString("LicenseCannotFindLicneseOnOriginalServerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot Find Ported License.
        /// </summary>
        public static string LicenseCannotFindPortedLicenseCaption {
            get {
                return ResourceManager.GetString("LicenseCannotFindPortedLicenseCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot Issue A Dongle License . A Password Is Required.
        /// </summary>
        public static string LicenseCannotIssueDongleLicenseAPasswordCaption {
            get {
                return ResourceManager.GetString("LicenseCannotIssueDongleLicenseAPasswordCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Product Key.
        /// </summary>
        public static string LicenseCDKeyCaption {
            get {
                return ResourceManager.GetString("LicenseCDKeyCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK to delete license?.
        /// </summary>
        public static string LicenseCheckDeleteCaption {
            get {
                return ResourceManager.GetString("LicenseCheckDeleteCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete license while checked out?.
        /// </summary>
        public static string LicenseCheckDeleteInUseCaption {
            get {
                return ResourceManager.GetString("LicenseCheckDeleteInUseCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK to delete license file?.
        /// </summary>
        public static string LicenseCheckDeleteLicenseFileCaption {
            get {
                return ResourceManager.GetString("LicenseCheckDeleteLicenseFileCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete license file while checked out?.
        /// </summary>
        public static string LicenseCheckDeleteLicenseFileInUseCaption {
            get {
                return ResourceManager.GetString("LicenseCheckDeleteLicenseFileInUseCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contacting Licensing Server.
        /// </summary>
        public static string LicenseContactingLorviViaCaption {
            get {
                return ResourceManager.GetString("LicenseContactingLorviViaCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to contact server.
        /// </summary>
        public static string LicenseContactingServerCaption {
            get {
                return ResourceManager.GetString("LicenseContactingServerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy All License Keys.
        /// </summary>
        public static string LicenseCopyAllLicenseKeysCaption {
            get {
                return ResourceManager.GetString("LicenseCopyAllLicenseKeysCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy Selected License Keys.
        /// </summary>
        public static string LicenseCopySelectedLicenseKeysCaption {
            get {
                return ResourceManager.GetString("LicenseCopySelectedLicenseKeysCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Created.
        /// </summary>
        public static string LicenseCreatedCaption {
            get {
                return ResourceManager.GetString("LicenseCreatedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Takeover License. A Password Is Required.
        /// </summary>
        public static string LicenseCurrentLicenseNeedsPasswordCaption {
            get {
                return ResourceManager.GetString("LicenseCurrentLicenseNeedsPasswordCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Customer.
        /// </summary>
        public static string LicenseCustomerNameCaption {
            get {
                return ResourceManager.GetString("LicenseCustomerNameCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Days Remaining.
        /// </summary>
        public static string LicenseDaysRemainingCaption {
            get {
                return ResourceManager.GetString("LicenseDaysRemainingCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Is Default License. A Password is Required.
        /// </summary>
        public static string LicenseDefaultLicenseNeedsPasswordCaption {
            get {
                return ResourceManager.GetString("LicenseDefaultLicenseNeedsPasswordCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default License Needs A Password. Password Not Specified.
        /// </summary>
        public static string LicenseDefaultLicensePasswordNotGivenCaption {
            get {
                return ResourceManager.GetString("LicenseDefaultLicensePasswordNotGivenCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete the selected action code?.
        /// </summary>
        public static string LicenseDeleteActionCodeQuestionCaption {
            get {
                return ResourceManager.GetString("LicenseDeleteActionCodeQuestionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to delete license keys.
        /// </summary>
        public static string LicenseDeletedErrorCaption {
            get {
                return ResourceManager.GetString("LicenseDeletedErrorCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete License.
        /// </summary>
        public static string LicenseDeleteLicenseCaption {
            get {
                return ResourceManager.GetString("LicenseDeleteLicenseCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete License Key(s).
        /// </summary>
        public static string LicenseDeleteLicenseKeyCaption {
            get {
                return ResourceManager.GetString("LicenseDeleteLicenseKeyCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displaying Licenses.
        /// </summary>
        public static string LicenseDisplayingLicensesCaption {
            get {
                return ResourceManager.GetString("LicenseDisplayingLicensesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dongle.
        /// </summary>
        public static string LicenseDongleCaption {
            get {
                return ResourceManager.GetString("LicenseDongleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dongle Float Password is On.
        /// </summary>
        public static string LicenseDongleFloatPasswordOnCaption {
            get {
                return ResourceManager.GetString("LicenseDongleFloatPasswordOnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dongle ID.
        /// </summary>
        public static string LicenseDongleIDResultCaption {
            get {
                return ResourceManager.GetString("LicenseDongleIDResultCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dongle Used On.
        /// </summary>
        public static string LicenseDongleLastUsedOnCaption {
            get {
                return ResourceManager.GetString("LicenseDongleLastUsedOnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dongle Number.
        /// </summary>
        public static string LicenseDongleNumberCaption {
            get {
                return ResourceManager.GetString("LicenseDongleNumberCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicates Found.
        /// </summary>
        public static string LicenseDuplicatesFoundWarningCaption {
            get {
                return ResourceManager.GetString("LicenseDuplicatesFoundWarningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit %1 %2 License Server.
        /// </summary>
        public static string LicenseEditServerCaption {
            get {
                // The tokens %1 and %2 are not .NET composite format items, and string.Format
                // leaves them untouched. They appear verbatim unless the caller replaces them
                // itself. Translations should keep both tokens so that any such replacement still
                // finds them.
                return ResourceManager.GetString("LicenseEditServerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End Date .
        /// </summary>
        public static string LicenseExpiryCaption {
            get {
                // The summary shows a space before the full stop. If the stored text keeps that
                // trailing space, a caller that appends a value directly after it gets the
                // separating space already.
                return ResourceManager.GetString("LicenseExpiryCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License File.
        /// </summary>
        public static string LicenseFileCaption {
            get {
                return ResourceManager.GetString("LicenseFileCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete License File Successful.
        /// </summary>
        public static string LicenseFileDeleteSuccessful {
            get {
                return ResourceManager.GetString("LicenseFileDeleteSuccessful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Getting Default License.
        /// </summary>
        public static string LicenseGettingDefaultLicenseCaption {
            get {
                return ResourceManager.GetString("LicenseGettingDefaultLicenseCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Getting Last License.
        /// </summary>
        public static string LicenseGettingLastLicenseCaption {
            get {
                return ResourceManager.GetString("LicenseGettingLastLicenseCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check Out Time.
        /// </summary>
        public static string LicenseGridCheckoutTimeColumnCaption {
            get {
                return ResourceManager.GetString("LicenseGridCheckoutTimeColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID.
        /// </summary>
        public static string LicenseGridIDColumnCaption {
            get {
                return ResourceManager.GetString("LicenseGridIDColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In Use.
        /// </summary>
        public static string LicenseGridInUseColumnCaption {
            get {
                // This shares its default text with LicenseInUseCaption but reads its own entry,
                // so the grid header and the status caption can diverge in translation.
                return ResourceManager.GetString("LicenseGridInUseColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Key.
        /// </summary>
        public static string LicenseGridKeyColumnCaption {
            get {
                // The grid column caption and LicenseKeyCaption share the default text "Key" but
                // are separate entries. Column headers can then be translated differently from
                // field labels.
                return ResourceManager.GetString("LicenseGridKeyColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Expiry.
        /// </summary>
        public static string LicenseGridLicenseExpiryColumnCaption {
            get {
                return ResourceManager.GetString("LicenseGridLicenseExpiryColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Information.
        /// </summary>
        public static string LicenseGridLicenseInformationColumnCaption {
            get {
                // This is a separate entry from LicenseInformationCaption, despite the same
                // default text.
                return ResourceManager.GetString("LicenseGridLicenseInformationColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Name.
        /// </summary>
        public static string LicenseGridLicenseNameColumnCaption {
            get {
                // This is a separate entry from LicenseNameCaption, despite the same default text.
                return ResourceManager.GetString("LicenseGridLicenseNameColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Owner Domain Name.
        /// </summary>
        public static string LicenseGridLicenseOwnerDomainNameColumnCaption {
            get {
                return ResourceManager.GetString("LicenseGridLicenseOwnerDomainNameColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Owner Host Name.
        /// </summary>
        public static string LicenseGridLicenseOwnerHostNameColumnCaption {
            get {
                return ResourceManager.GetString("LicenseGridLicenseOwnerHostNameColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Owner IP Address.
        /// </summary>
        public static string LicenseGridLicenseOwnerIPAddressColumnCaption {
            get {
                return ResourceManager.GetString("LicenseGridLicenseOwnerIPAddressColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Owner User Name.
        /// </summary>
        public static string LicenseGridLicenseOwnerUserNameColumnCaption {
            get {
                return ResourceManager.GetString("LicenseGridLicenseOwnerUserNameColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Status.
        /// </summary>
        public static string LicenseGridLicenseStatusColumnCaption {
            get {
                return ResourceManager.GetString("LicenseGridLicenseStatusColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Timestamp.
        /// </summary>
        public static string LicenseGridLicenseTimestampColumnCaption {
            get {
                return ResourceManager.GetString("LicenseGridLicenseTimestampColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Type.
        /// </summary>
        public static string LicenseGridLicenseTypeColumnCaption {
            get {
                return ResourceManager.GetString("LicenseGridLicenseTypeColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Version.
        /// </summary>
        public static string LicenseGridLicenseVersionColumnCaption {
            get {
                return ResourceManager.GetString("LicenseGridLicenseVersionColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number.
        /// </summary>
        public static string LicenseGridNumberColumnCaption {
            get {
                // This is a separate entry from LicenseNumberCaption, despite the same default
                // text.
                return ResourceManager.GetString("LicenseGridNumberColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Owner Information.
        /// </summary>
        public static string LicenseGridOwnerInformationColumnCaption {
            get {
                return ResourceManager.GetString("LicenseGridOwnerInformationColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password.
        /// </summary>
        public static string LicenseGridPasswordColumnCaption {
            get {
                return ResourceManager.GetString("LicenseGridPasswordColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hardware ID.
        /// </summary>
        public static string LicenseHardwareIDCaption {
            get {
                return ResourceManager.GetString("LicenseHardwareIDCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Process has following errors.
        /// </summary>
        public static string LicenseHasFollowingErrorsCaption {
            get {
                return ResourceManager.GetString("LicenseHasFollowingErrorsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import License Successful.
        /// </summary>
        public static string LicenseImportSuccessful {
            get {
                return ResourceManager.GetString("LicenseImportSuccessful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incorrect License Password.
        /// </summary>
        public static string LicenseIncorrectLicensePasswordCaption {
            get {
                return ResourceManager.GetString("LicenseIncorrectLicensePasswordCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Information.
        /// </summary>
        public static string LicenseInformationCaption {
            get {
                return ResourceManager.GetString("LicenseInformationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In Use.
        /// </summary>
        public static string LicenseInUseCaption {
            get {
                return ResourceManager.GetString("LicenseInUseCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to InvalidDataToAutoCheckout.
        /// </summary>
        public static string LicenseInvalidDataToAuotCheckout {
            get {
                // The key spelling, and the camel-case default text, must stay identical to what
                // the resource entry holds. Only the key takes part in the lookup.
                return ResourceManager.GetString("LicenseInvalidDataToAuotCheckout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Key Is Already Registered On Another License Server.
        /// </summary>
        public static string LicenseKeyAlreadyRegisteredCaption {
            get {
                return ResourceManager.GetString("LicenseKeyAlreadyRegisteredCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Key.
        /// </summary>
        public static string LicenseKeyCaption {
            get {
                return ResourceManager.GetString("LicenseKeyCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Keys.
        /// </summary>
        public static string LicenseKeysCaption {
            get {
                return ResourceManager.GetString("LicenseKeysCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Keys Deleted Successfully.
        /// </summary>
        public static string LicenseKeysDeletedOKCaption {
            get {
                return ResourceManager.GetString("LicenseKeysDeletedOKCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Live View.
        /// </summary>
        public static string LicenseLiveViewCaption {
            get {
                return ResourceManager.GetString("LicenseLiveViewCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lock ID.
        /// </summary>
        public static string LicenseLockIDCaption {
            get {
                return ResourceManager.GetString("LicenseLockIDCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lock Type.
        /// </summary>
        public static string LicenseLockTypeCaption {
            get {
                return ResourceManager.GetString("LicenseLockTypeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Machine.
        /// </summary>
        public static string LicenseMachineCaption {
            get {
                return ResourceManager.GetString("LicenseMachineCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Machine Identity.
        /// </summary>
        public static string LicenseMachineIdentityCaption {
            get {
                return ResourceManager.GetString("LicenseMachineIdentityCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Machine Key Is Already Registered On Another Machine.
        /// </summary>
        public static string LicenseMachineKeyAlreadyRegisteredCaption {
            get {
                return ResourceManager.GetString("LicenseMachineKeyAlreadyRegisteredCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maintenance End Date.
        /// </summary>
        public static string LicenseMaintenanceEndCaption {
            get {
                return ResourceManager.GetString("LicenseMaintenanceEndCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maintenance Expired.
        /// </summary>
        public static string LicenseMaintenanceExpiredWarningCaption {
            get {
                return ResourceManager.GetString("LicenseMaintenanceExpiredWarningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maintenance Expires Today!.
        /// </summary>
        public static string LicenseMaintenanceExpiresTodayWarningCaption {
            get {
                return ResourceManager.GetString("LicenseMaintenanceExpiresTodayWarningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maintenance Expiry.
        /// </summary>
        public static string LicenseMaintenanceExpiryWarningCaption {
            get {
                return ResourceManager.GetString("LicenseMaintenanceExpiryWarningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to STRUCAD-LICENSE-MANAGER with Administrator Privilages.
        /// </summary>
        public static string LicenseManagerAdministratorModeCaption {
            get {
                // LicenseManagerAdministratorModeCaption, LicenseManagerCaption and
                // LicenseManagerClientModeCaption are independent entries. Changing the product
                // title in one does not change it in the other two.
                return ResourceManager.GetString("LicenseManagerAdministratorModeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to STRUCAD-LICENSE-MANAGER.
        /// </summary>
        public static string LicenseManagerCaption {
            get {
                return ResourceManager.GetString("LicenseManagerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to STRUCAD-LICENSE-MANAGER With Client Privilages.
        /// </summary>
        public static string LicenseManagerClientModeCaption {
            get {
                return ResourceManager.GetString("LicenseManagerClientModeCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to License Expiry Warning.
        /// </summary>
        public static string LicenseManagerExpiryWarningCaption {
            get {
                return ResourceManager.GetString("LicenseManagerExpiryWarningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Expiry Warning. {0} retries remaining..
        /// </summary>
        public static string LicenseManagerExpiryWarningWithRetryCaption {
            get {
                // The text contains the format item {0}, which is meant to receive a count via
                // string.Format. Without an explicit IFormatProvider, string.Format renders the
                // number using the current culture. Translations must keep {0} and use no higher
                // index.
                return ResourceManager.GetString("LicenseManagerExpiryWarningWithRetryCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Renewal Failure. Please check license status..
        /// </summary>
        public static string LicenseManagerRenewalFailureCaption {
            get {
                return ResourceManager.GetString("LicenseManagerRenewalFailureCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Renewing Licenses.
        /// </summary>
        public static string LicenseManagerRenewingLicensesCaption {
            get {
                return ResourceManager.GetString("LicenseManagerRenewingLicensesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully Renewed.
        /// </summary>
        public static string LicenseManagerSuccessfulRenewalCaption {
            get {
                return ResourceManager.GetString("LicenseManagerSuccessfulRenewalCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to License Manager Has Been Updated. Restart CAD Software To Take Effect..
        /// </summary>
        public static string LicenseManagerUpdatedCaption {
            get {
                // The default text ends with two full stops. The value is returned exactly as
                // stored.
                return ResourceManager.GetString("LicenseManagerUpdatedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum StruCAD Version.
        /// </summary>
        public static string LicenseMaxStruCadVersionCaption {
            get {
                return ResourceManager.GetString("LicenseMaxStruCadVersionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Must Select A License To Avoid The Ask When checkout Prompted.
        /// </summary>
        public static string LicenseMustSelectALicenseToAvoidAskPrompt {
            get {
                return ResourceManager.GetString("LicenseMustSelectALicenseToAvoidAskPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Name.
        /// </summary>
        public static string LicenseNameCaption {
            get {
                return ResourceManager.GetString("LicenseNameCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All Machines Can Connect And Borrow From This Server. &lt;dev lease&gt; Is Not Enabled..
        /// </summary>
        public static string LicenseNetworkAndPortabilityEnabledCaption {
            get {
                // This entry and LicenseNetworkEnabledCaption have the same default text but
                // separate keys. The texts can be changed or translated independently, and merging
                // the two properties would remove that freedom.
                return ResourceManager.GetString("LicenseNetworkAndPortabilityEnabledCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All Machines Can Connect And Borrow From This Server. &lt;dev lease&gt; Is Not Enabled..
        /// </summary>
        public static string LicenseNetworkEnabledCaption {
            get {
                // This is a separate entry from LicenseNetworkAndPortabilityEnabledCaption, even
                // though the default texts are currently identical.
                return ResourceManager.GetString("LicenseNetworkEnabledCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network Not Enabled. Portability Enabled.
        /// </summary>
        public static string LicenseNetworkNotPortabilityEnabledCaption {
            get {
                return ResourceManager.GetString("LicenseNetworkNotPortabilityEnabledCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Server.
        /// </summary>
        public static string LicenseNewServerCaption {
            get {
                return ResourceManager.GetString("LicenseNewServerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No.
        /// </summary>
        public static string LicenseNoCaption {
            get {
                return ResourceManager.GetString("LicenseNoCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Dongles Found In License File.
        /// </summary>
        public static string LicenseNoDonglesFoundInLicenseFileCaption {
            get {
                return ResourceManager.GetString("LicenseNoDonglesFoundInLicenseFileCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No License To Edit.
        /// </summary>
        public static string LicenseNoLicenseToEditCaption {
            get {
                return ResourceManager.GetString("LicenseNoLicenseToEditCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No License To Show.
        /// </summary>
        public static string LicenseNoLicenseToShowCaption {
            get {
                return ResourceManager.GetString("LicenseNoLicenseToShowCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Available.
        /// </summary>
        public static string LicenseNotAvailableCaption {
            get {
                return ResourceManager.GetString("LicenseNotAvailableCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This License is not available for the following reason(s):.
        /// </summary>
        public static string LicenseNotAvailableForTheFollowingReasonsCaption {
            get {
                return ResourceManager.GetString("LicenseNotAvailableForTheFollowingReasonsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number.
        /// </summary>
        public static string LicenseNumberCaption {
            get {
                return ResourceManager.GetString("LicenseNumberCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Product Permitted.
        /// </summary>
        public static string LicenseOption1 {
            get {
                // The LicenseOption properties are declared in ordinal string order of their
                // names. For example, LicenseOption19 comes before LicenseOption2, and
                // LicenseOption79 before LicenseOption8. Declaration order has no effect on
                // lookup. Each key carries the same numeric suffix as its property, and that
                // number alone selects the entry, so renumbering a property changes which text it
                // returns.
                return ResourceManager.GetString("LicenseOption1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor 2010 Add-in Permitted.
        /// </summary>
        public static string LicenseOption10 {
            get {
                // Going by the default texts, options 10 to 26 are the Inventor add-in years 2010
                // to 2026, so the number equals the year minus 2000. For example, option 15 is
                // 2015 and option 26 is 2026. Nothing here derives an option from a year; the
                // numbers serve only as keys.
                return ResourceManager.GetString("LicenseOption10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor 2011 Add-in Permitted.
        /// </summary>
        public static string LicenseOption11 {
            get {
                return ResourceManager.GetString("LicenseOption11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor 2012 Add-in Permitted.
        /// </summary>
        public static string LicenseOption12 {
            get {
                return ResourceManager.GetString("LicenseOption12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor 2013 Add-in Permitted.
        /// </summary>
        public static string LicenseOption13 {
            get {
                return ResourceManager.GetString("LicenseOption13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor 2014 Add-in Permitted.
        /// </summary>
        public static string LicenseOption14 {
            get {
                return ResourceManager.GetString("LicenseOption14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor 2015 Add-in Permitted.
        /// </summary>
        public static string LicenseOption15 {
            get {
                return ResourceManager.GetString("LicenseOption15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor 2016 Add-in Permitted.
        /// </summary>
        public static string LicenseOption16 {
            get {
                return ResourceManager.GetString("LicenseOption16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor 2017 Add-in Permitted.
        /// </summary>
        public static string LicenseOption17 {
            get {
                return ResourceManager.GetString("LicenseOption17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor 2018 Add-in Permitted.
        /// </summary>
        public static string LicenseOption18 {
            get {
                return ResourceManager.GetString("LicenseOption18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor 2019 Add-in Permitted.
        /// </summary>
        public static string LicenseOption19 {
            get {
                return ResourceManager.GetString("LicenseOption19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AutoCAD 2011 Acade9 Add-in Permitted.
        /// </summary>
        public static string LicenseOption2 {
            get {
                // Going by the default texts, options 2 to 8 are the AutoCAD add-in years 2011 to
                // 2017. The number equals the year minus 2009, so option 3 is 2012 and option 8 is
                // 2017. That offset differs from the Inventor series.
                return ResourceManager.GetString("LicenseOption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor 2020 Add-in Permitted.
        /// </summary>
        public static string LicenseOption20 {
            get {
                return ResourceManager.GetString("LicenseOption20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor 2021 Add-in Permitted.
        /// </summary>
        public static string LicenseOption21 {
            get {
                return ResourceManager.GetString("LicenseOption21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor 2022 Add-in Permitted.
        /// </summary>
        public static string LicenseOption22 {
            get {
                return ResourceManager.GetString("LicenseOption22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor 2023 Add-in Permitted.
        /// </summary>
        public static string LicenseOption23 {
            get {
                return ResourceManager.GetString("LicenseOption23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor 2024 Add-in Permitted.
        /// </summary>
        public static string LicenseOption24 {
            get {
                return ResourceManager.GetString("LicenseOption24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor 2025 Add-in Permitted.
        /// </summary>
        public static string LicenseOption25 {
            get {
                return ResourceManager.GetString("LicenseOption25", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor 2026 Add-in Permitted.
        /// </summary>
        public static string LicenseOption26 {
            get {
                return ResourceManager.GetString("LicenseOption26", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor 2015 File Format Support Permitted.
        /// </summary>
        public static string LicenseOption27 {
            get {
                // Going by the default texts, options 27 to 38 are Inventor file format support
                // for the years 2015 to 2026. The number equals the year minus 1988, so option 27
                // is 2015 and option 38 is 2026. The same year therefore has two different option
                // numbers, such as 15 for the add-in and 27 for the file format.
                return ResourceManager.GetString("LicenseOption27", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor 2016 File Format Support Permitted.
        /// </summary>
        public static string LicenseOption28 {
            get {
                return ResourceManager.GetString("LicenseOption28", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor 2017 File Format Support Permitted.
        /// </summary>
        public static string LicenseOption29 {
            get {
                return ResourceManager.GetString("LicenseOption29", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AutoCAD 2012 Add-in Permitted.
        /// </summary>
        public static string LicenseOption3 {
            get {
                return ResourceManager.GetString("LicenseOption3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor 2018 File Format Support Permitted.
        /// </summary>
        public static string LicenseOption30 {
            get {
                return ResourceManager.GetString("LicenseOption30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor 2019 File Format Support Permitted.
        /// </summary>
        public static string LicenseOption31 {
            get {
                return ResourceManager.GetString("LicenseOption31", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor 2020 File Format Support Permitted.
        /// </summary>
        public static string LicenseOption32 {
            get {
                return ResourceManager.GetString("LicenseOption32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor 2021 File Format Support Permitted.
        /// </summary>
        public static string LicenseOption33 {
            get {
                return ResourceManager.GetString("LicenseOption33", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor 2022 File Format Support Permitted.
        /// </summary>
        public static string LicenseOption34 {
            get {
                return ResourceManager.GetString("LicenseOption34", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor 2023 File Format Support Permitted.
        /// </summary>
        public static string LicenseOption35 {
            get {
                return ResourceManager.GetString("LicenseOption35", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor 2024 File Format Support Permitted.
        /// </summary>
        public static string LicenseOption36 {
            get {
                return ResourceManager.GetString("LicenseOption36", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor 2025 File Format Support Permitted.
        /// </summary>
        public static string LicenseOption37 {
            get {
                return ResourceManager.GetString("LicenseOption37", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor 2026 File Format Support Permitted.
        /// </summary>
        public static string LicenseOption38 {
            get {
                return ResourceManager.GetString("LicenseOption38", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings Permitted.
        /// </summary>
        public static string LicenseOption39 {
            get {
                // From option 39 onward the default texts name features rather than product years.
                // No numeric relation links these numbers to their texts.
                return ResourceManager.GetString("LicenseOption39", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AutoCAD 2013 Add-in Permitted.
        /// </summary>
        public static string LicenseOption4 {
            get {
                return ResourceManager.GetString("LicenseOption4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layer Management Permitted.
        /// </summary>
        public static string LicenseOption40 {
            get {
                return ResourceManager.GetString("LicenseOption40", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Macros Permitted.
        /// </summary>
        public static string LicenseOption41 {
            get {
                return ResourceManager.GetString("LicenseOption41", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diameters Permitted.
        /// </summary>
        public static string LicenseOption42 {
            get {
                return ResourceManager.GetString("LicenseOption42", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dimension Tools Permitted.
        /// </summary>
        public static string LicenseOption43 {
            get {
                return ResourceManager.GetString("LicenseOption43", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text Tools Permitted.
        /// </summary>
        public static string LicenseOption44 {
            get {
                return ResourceManager.GetString("LicenseOption44", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Title Block Permitted.
        /// </summary>
        public static string LicenseOption45 {
            get {
                return ResourceManager.GetString("LicenseOption45", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Block Library Permitted.
        /// </summary>
        public static string LicenseOption46 {
            get {
                return ResourceManager.GetString("LicenseOption46", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Block Tools Permitted.
        /// </summary>
        public static string LicenseOption47 {
            get {
                return ResourceManager.GetString("LicenseOption47", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modelling Tools Permitted.
        /// </summary>
        public static string LicenseOption48 {
            get {
                return ResourceManager.GetString("LicenseOption48", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Powerbox Permitted.
        /// </summary>
        public static string LicenseOption49 {
            get {
                return ResourceManager.GetString("LicenseOption49", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AutoCAD 2014 Add-in Permitted.
        /// </summary>
        public static string LicenseOption5 {
            get {
                return ResourceManager.GetString("LicenseOption5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Set Editor Permitted.
        /// </summary>
        public static string LicenseOption50 {
            get {
                return ResourceManager.GetString("LicenseOption50", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute Tools Permitted.
        /// </summary>
        public static string LicenseOption51 {
            get {
                return ResourceManager.GetString("LicenseOption51", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Links Permitted.
        /// </summary>
        public static string LicenseOption52 {
            get {
                return ResourceManager.GetString("LicenseOption52", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fastener Library Permitted.
        /// </summary>
        public static string LicenseOption53 {
            get {
                return ResourceManager.GetString("LicenseOption53", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rendering Tools Permitted.
        /// </summary>
        public static string LicenseOption54 {
            get {
                return ResourceManager.GetString("LicenseOption54", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Material Library Permitted.
        /// </summary>
        public static string LicenseOption55 {
            get {
                return ResourceManager.GetString("LicenseOption55", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measurement Tools Permitted.
        /// </summary>
        public static string LicenseOption56 {
            get {
                return ResourceManager.GetString("LicenseOption56", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Debug Tools Permitted.
        /// </summary>
        public static string LicenseOption57 {
            get {
                return ResourceManager.GetString("LicenseOption57", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Classes Manager Permitted.
        /// </summary>
        public static string LicenseOption58 {
            get {
                return ResourceManager.GetString("LicenseOption58", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Manager Permitted.
        /// </summary>
        public static string LicenseOption59 {
            get {
                return ResourceManager.GetString("LicenseOption59", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AutoCAD 2015 Add-in Permitted.
        /// </summary>
        public static string LicenseOption6 {
            get {
                return ResourceManager.GetString("LicenseOption6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drawing Database Permitted.
        /// </summary>
        public static string LicenseOption60 {
            get {
                return ResourceManager.GetString("LicenseOption60", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Manager Permitted.
        /// </summary>
        public static string LicenseOption61 {
            get {
                return ResourceManager.GetString("LicenseOption61", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lens Flare Permitted.
        /// </summary>
        public static string LicenseOption62 {
            get {
                return ResourceManager.GetString("LicenseOption62", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Command Line Interface Permitted.
        /// </summary>
        public static string LicenseOption63 {
            get {
                return ResourceManager.GetString("LicenseOption63", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Users Manager Permitted.
        /// </summary>
        public static string LicenseOption64 {
            get {
                return ResourceManager.GetString("LicenseOption64", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Manager Permitted.
        /// </summary>
        public static string LicenseOption65 {
            get {
                return ResourceManager.GetString("LicenseOption65", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Causewayes Doc data Permitted.
        /// </summary>
        public static string LicenseOption66 {
            get {
                return ResourceManager.GetString("LicenseOption66", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clash Detections Permitted.
        /// </summary>
        public static string LicenseOption67 {
            get {
                return ResourceManager.GetString("LicenseOption67", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AVEVA Everything 3D Integration Permitted.
        /// </summary>
        public static string LicenseOption68 {
            get {
                return ResourceManager.GetString("LicenseOption68", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bentley Structural Modeler Integration Permitted.
        /// </summary>
        public static string LicenseOption69 {
            get {
                return ResourceManager.GetString("LicenseOption69", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AutoCAD 2016 Add-in Permitted.
        /// </summary>
        public static string LicenseOption7 {
            get {
                return ResourceManager.GetString("LicenseOption7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Navisworks Integration Permitted.
        /// </summary>
        public static string LicenseOption70 {
            get {
                return ResourceManager.GetString("LicenseOption70", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tekla StructuresIntegration Permitted.
        /// </summary>
        public static string LicenseOption71 {
            get {
                return ResourceManager.GetString("LicenseOption71", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SPCAD Integration Permitted.
        /// </summary>
        public static string LicenseOption72 {
            get {
                return ResourceManager.GetString("LicenseOption72", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SDNF IO Permitted.
        /// </summary>
        public static string LicenseOption73 {
            get {
                return ResourceManager.GetString("LicenseOption73", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized caption of license option 74.
        /// </summary>
        public static string LicenseOption74 {
            get {
                // The summaries for options 74 to 80 state no default text. The caption then comes
                // only from the resource entry, and if the neutral resources lack the entry, the
                // property returns null.
                return ResourceManager.GetString("LicenseOption74", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized caption of license option 75.
        /// </summary>
        public static string LicenseOption75 {
            get {
                return ResourceManager.GetString("LicenseOption75", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized caption of license option 76.
        /// </summary>
        public static string LicenseOption76 {
            get {
                return ResourceManager.GetString("LicenseOption76", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized caption of license option 77.
        /// </summary>
        public static string LicenseOption77 {
            get {
                return ResourceManager.GetString("LicenseOption77", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized caption of license option 78.
        /// </summary>
        public static string LicenseOption78 {
            get {
                return ResourceManager.GetString("LicenseOption78", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized caption of license option 79.
        /// </summary>
        public static string LicenseOption79 {
            get {
                return ResourceManager.GetString("LicenseOption79", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AutoCAD 2017 Add-in Permitted.
        /// </summary>
        public static string LicenseOption8 {
            get {
                // LicenseOption8 sits between LicenseOption79 and LicenseOption80 only because of
                // string ordering of the names. Its key is still "LicenseOption8".
                return ResourceManager.GetString("LicenseOption8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized caption of license option 80.
        /// </summary>
        public static string LicenseOption80 {
            get {
                // This is the highest option number in the set. A new option needs both a property
                // and a matching resource entry, because GetString is only ever asked for names
                // written out in these getters.
                return ResourceManager.GetString("LicenseOption80", resourceCulture);
            }
        }
    }
}
