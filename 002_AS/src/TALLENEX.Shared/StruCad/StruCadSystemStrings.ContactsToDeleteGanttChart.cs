/*
 * Exposes localized text as static read-only string properties, each backed by one named entry in
 * the class's resource data. Every getter passes its own literal key, together with
 * resourceCulture, to ResourceManager.GetString, so the text returned is settled at read time by
 * that culture and by which resource sets hold the key. Nothing is cached or stored in this code,
 * and the getters do not depend on each other or on any call order. A key absent from every
 * resource set consulted yields null rather than an exception.
 */
namespace TALLENEX.Shared.StruCad {
    using System.CodeDom.Compiler;
    using System.Resources;
    using System.Runtime.CompilerServices;
    
    
    public partial class StruCadSystemStrings {
        
        /// <summary>
        /// Looks up the ContactsCaption entry for resourceCulture. When that culture is null,
        /// ResourceManager.GetString uses the calling thread's CurrentUICulture instead, so two
        /// threads with different UI cultures can read different text from this same property.
        /// </summary>
        public static string ContactsCaption {
            get {
                // The lookup falls back from a specific culture to its neutral parent and then to
                // the default resources. For example, with fr-CA a key found only in the fr set
                // returns the French text, and a key found only in the default set returns the
                // default text.
                return ResourceManager.GetString("ContactsCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The string literal, not the property name, is what GetString searches for. Renaming the
        /// property leaves the lookup unchanged, but editing the literal without renaming the
        /// resource entry to match makes this getter return null.
        /// </summary>
        public static string ContainingFilesCaption {
            get {
                return ResourceManager.GetString("ContainingFilesCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The result is never stored here, so every read repeats the GetString call. Code that
        /// reads this value many times in a loop can hold it in a local, accepting that a culture
        /// change made during the loop will not be seen.
        /// </summary>
        public static string ContainsCaption {
            get {
                return ResourceManager.GetString("ContainsCaption", resourceCulture);
            }
        }

        /// <summary>
        /// A key missing from every resource set in the fallback chain gives null, not an
        /// exception. A caller that joins the result to other text with + just gets the other
        /// operand, while a caller that calls a method on the result throws NullReferenceException.
        /// </summary>
        public static string ContextCaption {
            get {
                return ResourceManager.GetString("ContextCaption", resourceCulture);
            }
        }

        /// <summary>
        /// GetString throws MissingManifestResourceException only when no resource set at all can
        /// be found along the fallback chain, for instance when the default resources are absent. A
        /// single missing key alone does not cause it to throw.
        /// </summary>
        public static string ContinuousCaption {
            get {
                return ResourceManager.GetString("ContinuousCaption", resourceCulture);
            }
        }

        public static string ContourCaption {
            get {
                return ResourceManager.GetString("ContourCaption", resourceCulture);
            }
        }

        /// <summary>
        /// This key has no Caption suffix but is resolved exactly like the others. To GetString the
        /// suffix is only part of the key text and carries no special meaning.
        /// </summary>
        public static string ContourReferencePoints {
            get {
                return ResourceManager.GetString("ContourReferencePoints", resourceCulture);
            }
        }

        /// <summary>
        /// Keys are matched by their exact name unless the manager is set to ignore case. So
        /// ContractCaption and ContractsCaption below are unrelated entries despite the one-letter
        /// difference, and either can resolve while the other returns null.
        /// </summary>
        public static string ContractCaption {
            get {
                return ResourceManager.GetString("ContractCaption", resourceCulture);
            }
        }

        public static string ContractCategoryCaption {
            get {
                return ResourceManager.GetString("ContractCategoryCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The key must match the resource entry character for character, including the lower-case
        /// n in Doesnot. Under case-sensitive matching, an entry spelled ContractDoesNotExist would
        /// not be found through this getter.
        /// </summary>
        public static string ContractDoesnotExist {
            get {
                return ResourceManager.GetString("ContractDoesnotExist", resourceCulture);
            }
        }

        /// <summary>
        /// CONTRACTHelpCaption and CONTRACTParamCaption are separate keys that are looked up
        /// independently. A resource file can supply one without the other; in that case one getter
        /// returns text and the other returns null.
        /// </summary>
        public static string CONTRACTHelpCaption {
            get {
                return ResourceManager.GetString("CONTRACTHelpCaption", resourceCulture);
            }
        }

        public static string ContractIDCaption {
            get {
                return ResourceManager.GetString("ContractIDCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Each access reads the current value of resourceCulture. If the culture changes between
        /// two reads, the second read resolves against the new culture's resource set, and the
        /// first caller's copy stays as it was.
        /// </summary>
        public static string ContractNameAlreadyExist {
            get {
                return ResourceManager.GetString("ContractNameAlreadyExist", resourceCulture);
            }
        }

        public static string ContractNameCaption {
            get {
                return ResourceManager.GetString("ContractNameCaption", resourceCulture);
            }
        }

        /// <summary>
        /// ContractNotExistCaption and ContractDoesnotExist above are two distinct keys. GetString
        /// treats them as unrelated, so editing one entry in the resources leaves the other's text
        /// unchanged.
        /// </summary>
        public static string ContractNotExistCaption {
            get {
                return ResourceManager.GetString("ContractNotExistCaption", resourceCulture);
            }
        }

        public static string CONTRACTParamCaption {
            get {
                return ResourceManager.GetString("CONTRACTParamCaption", resourceCulture);
            }
        }

        /// <summary>
        /// This key is written in capitals. Under case-sensitive matching, only an entry spelled
        /// CONTRACTRECENTCAPTION exactly is found, and ContractRecentCaption would count as a
        /// different name.
        /// </summary>
        public static string CONTRACTRECENTCAPTION {
            get {
                return ResourceManager.GetString("CONTRACTRECENTCAPTION", resourceCulture);
            }
        }

        public static string ContractReportsCaption {
            get {
                return ResourceManager.GetString("ContractReportsCaption", resourceCulture);
            }
        }

        public static string ContractsCaption {
            get {
                return ResourceManager.GetString("ContractsCaption", resourceCulture);
            }
        }

        public static string ContractSearchCaption {
            get {
                return ResourceManager.GetString("ContractSearchCaption", resourceCulture);
            }
        }

        /// <summary>
        /// ContractSearchCaption and this description key share a prefix only. Neither getter falls
        /// back to the other when its own entry is missing from every culture.
        /// </summary>
        public static string ContractSearchDescriptionCaption {
            get {
                return ResourceManager.GetString("ContractSearchDescriptionCaption", resourceCulture);
            }
        }

        public static string ControlFilesCaption {
            get {
                return ResourceManager.GetString("ControlFilesCaption", resourceCulture);
            }
        }

        public static string ConvEmailPDFCaption {
            get {
                return ResourceManager.GetString("ConvEmailPDFCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The progress text is resolved by the same single GetString call as every other entry.
        /// Nothing in this getter inserts counts or file names into it, so any such values must be
        /// filled in by the caller after the lookup.
        /// </summary>
        public static string ConvertingDrawingsProgressCaption {
            get {
                return ResourceManager.GetString("ConvertingDrawingsProgressCaption", resourceCulture);
            }
        }

        public static string ConvertingFileCaption {
            get {
                return ResourceManager.GetString("ConvertingFileCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Resolution happens on each get, so the text of a menu or label built from this property
        /// reflects the culture in effect when the UI reads it, not when the class was first used.
        /// </summary>
        public static string ConvertToScribesCaption {
            get {
                return ResourceManager.GetString("ConvertToScribesCaption", resourceCulture);
            }
        }

        public static string ConvexCaption {
            get {
                return ResourceManager.GetString("ConvexCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The three Cope...PropertiesCaption getters, here and at 178 and 184, each call GetString
        /// on their own. If one key is missing from the resources, that getter returns null and
        /// does not borrow another's text.
        /// </summary>
        public static string CopeAnglePropertiesCaption {
            get {
                return ResourceManager.GetString("CopeAnglePropertiesCaption", resourceCulture);
            }
        }

        public static string CopeLengthPropertiesCaption {
            get {
                return ResourceManager.GetString("CopeLengthPropertiesCaption", resourceCulture);
            }
        }

        public static string CopePropertiesCaption {
            get {
                return ResourceManager.GetString("CopePropertiesCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The key is the whole property name without a Caption suffix. A lookup for
        /// CopyDocumentFileToNewRevisionCaption would be a different, separate key.
        /// </summary>
        public static string CopyDocumentFileToNewRevision {
            get {
                return ResourceManager.GetString("CopyDocumentFileToNewRevision", resourceCulture);
            }
        }

        public static string CopyingCaption {
            get {
                return ResourceManager.GetString("CopyingCaption", resourceCulture);
            }
        }

        /// <summary>
        /// A culture-specific resource set only has to override the keys it translates. For
        /// example, if de-AT lacks this entry but de has it, a lookup with de-AT returns the de
        /// text through fallback.
        /// </summary>
        public static string CopyRemoteModelWarningCaption {
            get {
                return ResourceManager.GetString("CopyRemoteModelWarningCaption", resourceCulture);
            }
        }

        public static string CopyToClipboardCaption {
            get {
                return ResourceManager.GetString("CopyToClipboardCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The CornerNotch keys at 214 through 268 form families: plain, Chamfered, Square and
        /// SquareRathole, several with FullDepth and PartialDepth variants. Nothing combines these
        /// names at run time; each variant is its own literal key, so adding a variant needs both a
        /// new resource entry and a new getter.
        /// </summary>
        public static string CornerNotchCaption {
            get {
                return ResourceManager.GetString("CornerNotchCaption", resourceCulture);
            }
        }

        public static string CornerNotchChamferedCaption {
            get {
                return ResourceManager.GetString("CornerNotchChamferedCaption", resourceCulture);
            }
        }

        /// <summary>
        /// FullDepth and PartialDepth text come from two independent entries. A translation that
        /// supplies only one of them leaves the other resolving to a parent culture's text, which
        /// can put two languages side by side in the same list.
        /// </summary>
        public static string CornerNotchChamferedFullDepthCaption {
            get {
                return ResourceManager.GetString("CornerNotchChamferedFullDepthCaption", resourceCulture);
            }
        }

        public static string CornerNotchChamferedPartialDepthCaption {
            get {
                return ResourceManager.GetString("CornerNotchChamferedPartialDepthCaption", resourceCulture);
            }
        }

        public static string CornerNotchSquareCaption {
            get {
                return ResourceManager.GetString("CornerNotchSquareCaption", resourceCulture);
            }
        }

        public static string CornerNotchSquareFullDepthCaption {
            get {
                return ResourceManager.GetString("CornerNotchSquareFullDepthCaption", resourceCulture);
            }
        }

        public static string CornerNotchSquarePartialDepthCaption {
            get {
                return ResourceManager.GetString("CornerNotchSquarePartialDepthCaption", resourceCulture);
            }
        }

        /// <summary>
        /// SquareRathole adds a third level to the name, but GetString sees only the flat string.
        /// The key has no hierarchy, and CornerNotchSquareCaption is not consulted when this key is
        /// missing.
        /// </summary>
        public static string CornerNotchSquareRatholeCaption {
            get {
                return ResourceManager.GetString("CornerNotchSquareRatholeCaption", resourceCulture);
            }
        }

        public static string CornerNotchSquareRatholeFullDepthCaption {
            get {
                return ResourceManager.GetString("CornerNotchSquareRatholeFullDepthCaption", resourceCulture);
            }
        }

        public static string CornerNotchSquareRatholePartialDepthCaption {
            get {
                return ResourceManager.GetString("CornerNotchSquareRatholePartialDepthCaption", resourceCulture);
            }
        }

        public static string CornerRoundedCaption {
            get {
                return ResourceManager.GetString("CornerRoundedCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Only the exact key CountCaption is found here, never a prefix match. Entries such as
        /// CountermarkerLengthCaption just below are distinct and never returned by this getter.
        /// </summary>
        public static string CountCaption {
            get {
                return ResourceManager.GetString("CountCaption", resourceCulture);
            }
        }

        public static string CountermarkerLengthCaption {
            get {
                return ResourceManager.GetString("CountermarkerLengthCaption", resourceCulture);
            }
        }

        public static string CountersunkAngleCaption {
            get {
                return ResourceManager.GetString("CountersunkAngleCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The description entry pairs with CountersunkAngleCaption above only by name. Each getter
        /// resolves separately, so the two can come from different cultures in the fallback chain
        /// when only one is translated.
        /// </summary>
        public static string CountersunkAngleDescriptionCaption {
            get {
                return ResourceManager.GetString("CountersunkAngleDescriptionCaption", resourceCulture);
            }
        }

        public static string CountersunkBoredCaption {
            get {
                return ResourceManager.GetString("CountersunkBoredCaption", resourceCulture);
            }
        }

        public static string CountersunkBoredDescriptionCaption {
            get {
                return ResourceManager.GetString("CountersunkBoredDescriptionCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The capital S in CounterSunkCaption differs from the lower-case s in the neighbouring
        /// Countersunk keys. Under case-sensitive matching it must be spelled the same way in the
        /// resources, or this getter returns null.
        /// </summary>
        public static string CounterSunkCaption {
            get {
                return ResourceManager.GetString("CounterSunkCaption", resourceCulture);
            }
        }

        public static string CountersunkHoleCaption {
            get {
                return ResourceManager.GetString("CountersunkHoleCaption", resourceCulture);
            }
        }

        /// <summary>
        /// CountryCaption and CountyCaption differ by one letter. Because matching is on the exact
        /// string, swapping the literals between the two getters would silently exchange their
        /// texts without any error.
        /// </summary>
        public static string CountryCaption {
            get {
                return ResourceManager.GetString("CountryCaption", resourceCulture);
            }
        }

        public static string CountyCaption {
            get {
                return ResourceManager.GetString("CountyCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Even an entry used as part of a file name is localized. With resourceCulture set to a
        /// culture that overrides it, the text differs from the default, so anything derived from
        /// it also varies by culture.
        /// </summary>
        public static string CoversheetPdfFileNameCaption {
            get {
                return ResourceManager.GetString("CoversheetPdfFileNameCaption", resourceCulture);
            }
        }

        public static string CpyFromTransCaption {
            get {
                return ResourceManager.GetString("CpyFromTransCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Short common keys such as CreateCaption are still whole-name matches. CreatedByCaption
        /// and CreatedOnCaption below are never returned for this key.
        /// </summary>
        public static string CreateCaption {
            get {
                return ResourceManager.GetString("CreateCaption", resourceCulture);
            }
        }

        public static string CreatedByCaption {
            get {
                return ResourceManager.GetString("CreatedByCaption", resourceCulture);
            }
        }

        public static string CreatedOnCaption {
            get {
                return ResourceManager.GetString("CreatedOnCaption", resourceCulture);
            }
        }

        public static string CreateInitialAccountCaption {
            get {
                return ResourceManager.GetString("CreateInitialAccountCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Warning text is fetched the same way as labels. This getter only returns the string; it
        /// performs no check of its own and does not decide when the warning is relevant.
        /// </summary>
        public static string CreateLocalCopyAsAdminWarningCaption {
            get {
                return ResourceManager.GetString("CreateLocalCopyAsAdminWarningCaption", resourceCulture);
            }
        }

        public static string CreateLocalModelCaption {
            get {
                return ResourceManager.GetString("CreateLocalModelCaption", resourceCulture);
            }
        }

        public static string CreateMessageCaption {
            get {
                return ResourceManager.GetString("CreateMessageCaption", resourceCulture);
            }
        }

        public static string CreateProductionWorkOrderCaption {
            get {
                return ResourceManager.GetString("CreateProductionWorkOrderCaption", resourceCulture);
            }
        }

        public static string CreateShareUserCaption {
            get {
                return ResourceManager.GetString("CreateShareUserCaption", resourceCulture);
            }
        }

        public static string CreateWebURLForServerCaption {
            get {
                return ResourceManager.GetString("CreateWebURLForServerCaption", resourceCulture);
            }
        }

        public static string CreateWeldCaption {
            get {
                return ResourceManager.GetString("CreateWeldCaption", resourceCulture);
            }
        }

        public static string CreatingModelCaption {
            get {
                return ResourceManager.GetString("CreatingModelCaption", resourceCulture);
            }
        }

        /// <summary>
        /// CreatingModelCaption and CreatingModelWaitCaption are two entries read by two calls. A
        /// dialog that uses both performs two separate lookups, and each may resolve at a different
        /// fallback level.
        /// </summary>
        public static string CreatingModelWaitCaption {
            get {
                return ResourceManager.GetString("CreatingModelWaitCaption", resourceCulture);
            }
        }

        public static string CreatingNewModelDatabaseCaption {
            get {
                return ResourceManager.GetString("CreatingNewModelDatabaseCaption", resourceCulture);
            }
        }

        public static string CreatingNewModelFilesCaption {
            get {
                return ResourceManager.GetString("CreatingNewModelFilesCaption", resourceCulture);
            }
        }

        public static string CreatingRestorePointCaption {
            get {
                return ResourceManager.GetString("CreatingRestorePointCaption", resourceCulture);
            }
        }

        public static string CreatingRFICaption {
            get {
                return ResourceManager.GetString("CreatingRFICaption", resourceCulture);
            }
        }

        /// <summary>
        /// The Wait variant of the RFI text is a separate resource entry, not the base entry with
        /// text appended. Changing CreatingRFICaption in the resources does not alter this one.
        /// </summary>
        public static string CreatingRFIWaitCaption {
            get {
                return ResourceManager.GetString("CreatingRFIWaitCaption", resourceCulture);
            }
        }

        public static string CreatingTransmittalCaption {
            get {
                return ResourceManager.GetString("CreatingTransmittalCaption", resourceCulture);
            }
        }

        public static string CreatingTransmittalWaitCaption {
            get {
                return ResourceManager.GetString("CreatingTransmittalWaitCaption", resourceCulture);
            }
        }

        public static string CreationDateCaption {
            get {
                return ResourceManager.GetString("CreationDateCaption", resourceCulture);
            }
        }

        public static string CREDATEHelpCaption {
            get {
                return ResourceManager.GetString("CREDATEHelpCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The CREDATE keys keep their upper-case prefix exactly. The Help and Param entries are
        /// independent, so checking one for null says nothing about the other.
        /// </summary>
        public static string CREDATEParamCaption {
            get {
                return ResourceManager.GetString("CREDATEParamCaption", resourceCulture);
            }
        }

        public static string CriticalCaption {
            get {
                return ResourceManager.GetString("CriticalCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Language names are localized like any other label. With resourceCulture set to a Danish
        /// culture, this returns whatever the Danish resource set holds for CroatianCaption, or the
        /// parent culture's text if Danish lacks the key.
        /// </summary>
        public static string CroatianCaption {
            get {
                return ResourceManager.GetString("CroatianCaption", resourceCulture);
            }
        }

        public static string CroMacrosCaption {
            get {
                return ResourceManager.GetString("CroMacrosCaption", resourceCulture);
            }
        }

        public static string CrossSectionalAreaCaption {
            get {
                return ResourceManager.GetString("CrossSectionalAreaCaption", resourceCulture);
            }
        }

        public static string CrtNewDocCaption {
            get {
                return ResourceManager.GetString("CrtNewDocCaption", resourceCulture);
            }
        }

        /// <summary>
        /// CrtNewDocCaption and CrtNewDocPlsWaitCaption are resolved independently. A caller
        /// showing both texts in turn reads resourceCulture twice, so a culture change between the
        /// reads would mix two cultures.
        /// </summary>
        public static string CrtNewDocPlsWaitCaption {
            get {
                return ResourceManager.GetString("CrtNewDocPlsWaitCaption", resourceCulture);
            }
        }

        public static string CRVMARKHelpCaption {
            get {
                return ResourceManager.GetString("CRVMARKHelpCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The CRVMARK and CRVPREF Help and Param keys, at 526 through 544, are four separate
        /// literals. Each pair shares only a name prefix; there is no grouping in GetString.
        /// </summary>
        public static string CRVMARKParamCaption {
            get {
                return ResourceManager.GetString("CRVMARKParamCaption", resourceCulture);
            }
        }

        public static string CRVPREFHelpCaption {
            get {
                return ResourceManager.GetString("CRVPREFHelpCaption", resourceCulture);
            }
        }

        public static string CRVPREFParamCaption {
            get {
                return ResourceManager.GetString("CRVPREFParamCaption", resourceCulture);
            }
        }

        /// <summary>
        /// This Param key has no Help getter beside it here. Reading it performs the same single
        /// lookup and returns null if the entry is missing from every culture.
        /// </summary>
        public static string CTLFONTParamCaption {
            get {
                return ResourceManager.GetString("CTLFONTParamCaption", resourceCulture);
            }
        }

        public static string CurrentlySharedWithCaption {
            get {
                return ResourceManager.GetString("CurrentlySharedWithCaption", resourceCulture);
            }
        }

        public static string CurveCaption {
            get {
                return ResourceManager.GetString("CurveCaption", resourceCulture);
            }
        }

        /// <summary>
        /// This entry is read-only text. Whether curve columns are actually available is not
        /// checked in this getter, which only returns the localized string.
        /// </summary>
        public static string CurveColumnsNotAvailableCaption {
            get {
                return ResourceManager.GetString("CurveColumnsNotAvailableCaption", resourceCulture);
            }
        }

        public static string CurvePointCaption {
            get {
                return ResourceManager.GetString("CurvePointCaption", resourceCulture);
            }
        }

        public static string CurvePointsCaption {
            get {
                return ResourceManager.GetString("CurvePointsCaption", resourceCulture);
            }
        }

        public static string CurvesCaption {
            get {
                return ResourceManager.GetString("CurvesCaption", resourceCulture);
            }
        }

        public static string CustomCutCaption {
            get {
                return ResourceManager.GetString("CustomCutCaption", resourceCulture);
            }
        }

        public static string CustomerCaption {
            get {
                return ResourceManager.GetString("CustomerCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The key ends in AlreadyExist without a Caption suffix, like ContractNameAlreadyExist
        /// above. It must appear in that exact form in the resources to be found.
        /// </summary>
        public static string CustomerNameAlreadyExist {
            get {
                return ResourceManager.GetString("CustomerNameAlreadyExist", resourceCulture);
            }
        }

        public static string CustomerNotExistCaption {
            get {
                return ResourceManager.GetString("CustomerNotExistCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The getter has no setter, so the text cannot be changed through this class. It changes
        /// only when the resource data or the culture passed to GetString changes.
        /// </summary>
        public static string CustomGapCaption {
            get {
                return ResourceManager.GetString("CustomGapCaption", resourceCulture);
            }
        }

        public static string CutAngleCaption {
            get {
                return ResourceManager.GetString("CutAngleCaption", resourceCulture);
            }
        }

        public static string CutCaption {
            get {
                return ResourceManager.GetString("CutCaption", resourceCulture);
            }
        }

        public static string CutCornerCaption {
            get {
                return ResourceManager.GetString("CutCornerCaption", resourceCulture);
            }
        }

        public static string CutReferencePointsCaption {
            get {
                return ResourceManager.GetString("CutReferencePointsCaption", resourceCulture);
            }
        }

        public static string CutsCaption {
            get {
                return ResourceManager.GetString("CutsCaption", resourceCulture);
            }
        }

        public static string CutsToScribesCaption {
            get {
                return ResourceManager.GetString("CutsToScribesCaption", resourceCulture);
            }
        }

        public static string CutTypeCaption {
            get {
                return ResourceManager.GetString("CutTypeCaption", resourceCulture);
            }
        }

        /// <summary>
        /// As with the other language names, CzechCaption and DanishCaption follow resourceCulture
        /// and not the language they name. A Czech culture does not force the Czech text unless the
        /// Czech resource set holds it.
        /// </summary>
        public static string CzechCaption {
            get {
                return ResourceManager.GetString("CzechCaption", resourceCulture);
            }
        }

        public static string DanishCaption {
            get {
                return ResourceManager.GetString("DanishCaption", resourceCulture);
            }
        }

        public static string DashedCaption {
            get {
                return ResourceManager.GetString("DashedCaption", resourceCulture);
            }
        }

        public static string DatabaseCopyOnlyWarningCaption {
            get {
                return ResourceManager.GetString("DatabaseCopyOnlyWarningCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Warning text like this is fetched on demand, so a message box built from it shows the
        /// culture current at that moment. A null result would come from the entry being missing
        /// everywhere.
        /// </summary>
        public static string DatabaseCorruptWarningCaption {
            get {
                return ResourceManager.GetString("DatabaseCorruptWarningCaption", resourceCulture);
            }
        }

        public static string DatabaseInstanceNameCaption {
            get {
                return ResourceManager.GetString("DatabaseInstanceNameCaption", resourceCulture);
            }
        }

        public static string DatabaseModelOnlyCaption {
            get {
                return ResourceManager.GetString("DatabaseModelOnlyCaption", resourceCulture);
            }
        }

        public static string DatabaseNameCaption {
            get {
                return ResourceManager.GetString("DatabaseNameCaption", resourceCulture);
            }
        }

        public static string DatabaseNameExists {
            get {
                return ResourceManager.GetString("DatabaseNameExists", resourceCulture);
            }
        }

        /// <summary>
        /// The DatabaseName Help and Param entries are independent of DatabaseNameCaption and
        /// DatabaseNameExists around them. All four keys share a prefix but are resolved by four
        /// separate calls.
        /// </summary>
        public static string DatabaseNameHelpCaption {
            get {
                return ResourceManager.GetString("DatabaseNameHelpCaption", resourceCulture);
            }
        }

        public static string DatabaseNameParamCaption {
            get {
                return ResourceManager.GetString("DatabaseNameParamCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The getter returns only the localized label text found under this key. It reads nothing
        /// but the resource data.
        /// </summary>
        public static string DatabasePasswordCaption {
            get {
                return ResourceManager.GetString("DatabasePasswordCaption", resourceCulture);
            }
        }

        /// <summary>
        /// No Caption suffix is used here; the literal DatabaseReadProgress is the whole key. Any
        /// progress figures shown with this text must be combined with it by the caller.
        /// </summary>
        public static string DatabaseReadProgress {
            get {
                return ResourceManager.GetString("DatabaseReadProgress", resourceCulture);
            }
        }

        public static string DatabaseUsernameCaption {
            get {
                return ResourceManager.GetString("DatabaseUsernameCaption", resourceCulture);
            }
        }

        public static string DatabaseVersionsCaption {
            get {
                return ResourceManager.GetString("DatabaseVersionsCaption", resourceCulture);
            }
        }

        public static string DatasetCaption {
            get {
                return ResourceManager.GetString("DatasetCaption", resourceCulture);
            }
        }

        public static string DatasetFoldersCaption {
            get {
                return ResourceManager.GetString("DatasetFoldersCaption", resourceCulture);
            }
        }

        /// <summary>
        /// DATASETHelpCaption differs from DatasetCaption and DatasetFoldersCaption above only in
        /// letter case and suffix. Under case-sensitive matching each is a separate resource entry
        /// with its own text.
        /// </summary>
        public static string DATASETHelpCaption {
            get {
                return ResourceManager.GetString("DATASETHelpCaption", resourceCulture);
            }
        }

        public static string DATASETParamCaption {
            get {
                return ResourceManager.GetString("DATASETParamCaption", resourceCulture);
            }
        }

        public static string DataTypeCaption {
            get {
                return ResourceManager.GetString("DataTypeCaption", resourceCulture);
            }
        }

        public static string DataValidityUncertainCaption {
            get {
                return ResourceManager.GetString("DataValidityUncertainCaption", resourceCulture);
            }
        }

        public static string DateCaption {
            get {
                return ResourceManager.GetString("DateCaption", resourceCulture);
            }
        }

        public static string DATEFMTHelpCaption {
            get {
                return ResourceManager.GetString("DATEFMTHelpCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The DATEFMT Param text is a label from the resources. This getter does no date
        /// formatting, and its result does not depend on culture date settings beyond choosing
        /// which resource set to read.
        /// </summary>
        public static string DATEFMTParamCaption {
            get {
                return ResourceManager.GetString("DATEFMTParamCaption", resourceCulture);
            }
        }

        public static string DateTimeCaption {
            get {
                return ResourceManager.GetString("DateTimeCaption", resourceCulture);
            }
        }

        public static string DayOfTheWeekCaption {
            get {
                return ResourceManager.GetString("DayOfTheWeekCaption", resourceCulture);
            }
        }

        /// <summary>
        /// DCaption is resolved by exact key like every other property. It shares no text with
        /// DateCaption or DefaultCaption nearby.
        /// </summary>
        public static string DCaption {
            get {
                return ResourceManager.GetString("DCaption", resourceCulture);
            }
        }

        public static string DefaultAllCategoryCaption {
            get {
                return ResourceManager.GetString("DefaultAllCategoryCaption", resourceCulture);
            }
        }

        /// <summary>
        /// DefaultAttributeName, with no Caption suffix, is still culture-dependent. Two cultures
        /// can yield different text, so code that compares this value with stored data compares
        /// against the culture in effect when it reads the property.
        /// </summary>
        public static string DefaultAttributeName {
            get {
                return ResourceManager.GetString("DefaultAttributeName", resourceCulture);
            }
        }

        public static string DefaultBackgroundCaption {
            get {
                return ResourceManager.GetString("DefaultBackgroundCaption", resourceCulture);
            }
        }

        public static string DefaultCaption {
            get {
                return ResourceManager.GetString("DefaultCaption", resourceCulture);
            }
        }

        public static string DefaultColoursCaption {
            get {
                return ResourceManager.GetString("DefaultColoursCaption", resourceCulture);
            }
        }

        public static string DefaultColoursDescriptionCaption {
            get {
                return ResourceManager.GetString("DefaultColoursDescriptionCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The DefaultConfig...Caption keys from here to 1066 are one flat list of independent
        /// entries. No getter falls back to another in the list, and each new one needs both a
        /// resource entry and its own getter to be reachable.
        /// </summary>
        public static string DefaultConfigAssDrawingsCaption {
            get {
                return ResourceManager.GetString("DefaultConfigAssDrawingsCaption", resourceCulture);
            }
        }

        public static string DefaultConfigBaseDrawingsCaption {
            get {
                return ResourceManager.GetString("DefaultConfigBaseDrawingsCaption", resourceCulture);
            }
        }

        public static string DefaultConfigBoltLengthFilesCaption {
            get {
                return ResourceManager.GetString("DefaultConfigBoltLengthFilesCaption", resourceCulture);
            }
        }

        public static string DefaultConfigCamFilesCaption {
            get {
                return ResourceManager.GetString("DefaultConfigCamFilesCaption", resourceCulture);
            }
        }

        public static string DefaultConfigCatalogFilesCaption {
            get {
                return ResourceManager.GetString("DefaultConfigCatalogFilesCaption", resourceCulture);
            }
        }

        public static string DefaultConfigColdCamFilesCaption {
            get {
                return ResourceManager.GetString("DefaultConfigColdCamFilesCaption", resourceCulture);
            }
        }

        public static string DefaultConfigCSVReportFilesCaption {
            get {
                return ResourceManager.GetString("DefaultConfigCSVReportFilesCaption", resourceCulture);
            }
        }

        public static string DefaultConfigDataFilesCaption {
            get {
                return ResourceManager.GetString("DefaultConfigDataFilesCaption", resourceCulture);
            }
        }

        public static string DefaultConfigExtendedCaption {
            get {
                return ResourceManager.GetString("DefaultConfigExtendedCaption", resourceCulture);
            }
        }

        public static string DefaultConfigFabDrawingsCaption {
            get {
                return ResourceManager.GetString("DefaultConfigFabDrawingsCaption", resourceCulture);
            }
        }

        public static string DefaultConfigFitDrawingsCaption {
            get {
                return ResourceManager.GetString("DefaultConfigFitDrawingsCaption", resourceCulture);
            }
        }

        public static string DefaultConfigGasDrawingsCaption {
            get {
                return ResourceManager.GetString("DefaultConfigGasDrawingsCaption", resourceCulture);
            }
        }

        public static string DefaultConfigGeneralDWFCaption {
            get {
                return ResourceManager.GetString("DefaultConfigGeneralDWFCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The DWG, DXF, DWF and PDF entries differ only in their last letters. A slip in any
        /// literal makes that one getter return null while its neighbours keep working, so a
        /// missing label points to the key text.
        /// </summary>
        public static string DefaultConfigGeneralDWGCaption {
            get {
                return ResourceManager.GetString("DefaultConfigGeneralDWGCaption", resourceCulture);
            }
        }

        public static string DefaultConfigGeneralDXFCaption {
            get {
                return ResourceManager.GetString("DefaultConfigGeneralDXFCaption", resourceCulture);
            }
        }

        public static string DefaultConfigGeneralPDFCaption {
            get {
                return ResourceManager.GetString("DefaultConfigGeneralPDFCaption", resourceCulture);
            }
        }

        public static string DefaultConfigMacroFilesCaption {
            get {
                return ResourceManager.GetString("DefaultConfigMacroFilesCaption", resourceCulture);
            }
        }

        public static string DefaultConfigMacroGUIFilesCaption {
            get {
                return ResourceManager.GetString("DefaultConfigMacroGUIFilesCaption", resourceCulture);
            }
        }

        public static string DefaultConfigMacroSetupsCaption {
            get {
                return ResourceManager.GetString("DefaultConfigMacroSetupsCaption", resourceCulture);
            }
        }

        public static string DefaultConfigNestedSheetDrawingsCaption {
            get {
                return ResourceManager.GetString("DefaultConfigNestedSheetDrawingsCaption", resourceCulture);
            }
        }

        public static string DefaultConfigNoteFilesCaption {
            get {
                return ResourceManager.GetString("DefaultConfigNoteFilesCaption", resourceCulture);
            }
        }

        public static string DefaultConfigParameterFilesCaption {
            get {
                return ResourceManager.GetString("DefaultConfigParameterFilesCaption", resourceCulture);
            }
        }

        public static string DefaultConfigPutlibFilesCaption {
            get {
                return ResourceManager.GetString("DefaultConfigPutlibFilesCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Report file captions come in four keys: plain, CSV, RTF and TXT. Each is looked up on
        /// its own, so a translation can cover some of them and leave the rest to fall back to
        /// parent-culture text.
        /// </summary>
        public static string DefaultConfigReportFilesCaption {
            get {
                return ResourceManager.GetString("DefaultConfigReportFilesCaption", resourceCulture);
            }
        }

        public static string DefaultConfigRTFReportFilesCaption {
            get {
                return ResourceManager.GetString("DefaultConfigRTFReportFilesCaption", resourceCulture);
            }
        }

        public static string DefaultConfigShapeFilesCaption {
            get {
                return ResourceManager.GetString("DefaultConfigShapeFilesCaption", resourceCulture);
            }
        }

        public static string DefaultConfigShfDrawingsCaption {
            get {
                return ResourceManager.GetString("DefaultConfigShfDrawingsCaption", resourceCulture);
            }
        }

        public static string DefaultConfigSlaveMacrosCaption {
            get {
                return ResourceManager.GetString("DefaultConfigSlaveMacrosCaption", resourceCulture);
            }
        }

        public static string DefaultConfigStandFitFilesCaption {
            get {
                return ResourceManager.GetString("DefaultConfigStandFitFilesCaption", resourceCulture);
            }
        }

        public static string DefaultConfigTemDrawingsCaption {
            get {
                return ResourceManager.GetString("DefaultConfigTemDrawingsCaption", resourceCulture);
            }
        }

        public static string DefaultConfigTXTReportFilesCaption {
            get {
                return ResourceManager.GetString("DefaultConfigTXTReportFilesCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Abbreviated segments such as Vwr, Wrp and Tem are part of the literal key and must match
        /// the resource entry exactly. GetString does not expand or interpret them.
        /// </summary>
        public static string DefaultConfigVwrDrawingsCaption {
            get {
                return ResourceManager.GetString("DefaultConfigVwrDrawingsCaption", resourceCulture);
            }
        }

        public static string DefaultConfigWasherFilesCaption {
            get {
                return ResourceManager.GetString("DefaultConfigWasherFilesCaption", resourceCulture);
            }
        }

        public static string DefaultConfigWrpDrawingsCaption {
            get {
                return ResourceManager.GetString("DefaultConfigWrpDrawingsCaption", resourceCulture);
            }
        }

        public static string DefaultConfigXrefDrawingFilesCaption {
            get {
                return ResourceManager.GetString("DefaultConfigXrefDrawingFilesCaption", resourceCulture);
            }
        }

        public static string DefaultConnectionCaption {
            get {
                return ResourceManager.GetString("DefaultConnectionCaption", resourceCulture);
            }
        }

        public static string DefaultFileTypeCaption {
            get {
                return ResourceManager.GetString("DefaultFileTypeCaption", resourceCulture);
            }
        }

        public static string DefaultFileTypeIDCaption {
            get {
                return ResourceManager.GetString("DefaultFileTypeIDCaption", resourceCulture);
            }
        }

        public static string DefaultFromCaption {
            get {
                return ResourceManager.GetString("DefaultFromCaption", resourceCulture);
            }
        }

        public static string DefaultLicenseCaption {
            get {
                return ResourceManager.GetString("DefaultLicenseCaption", resourceCulture);
            }
        }

        /// <summary>
        /// This value is read from localized resources like any label. If the default resources and
        /// a culture-specific set both define it, the culture-specific text wins whenever that
        /// culture is in effect.
        /// </summary>
        public static string DefaultMatlistDatabaseName {
            get {
                return ResourceManager.GetString("DefaultMatlistDatabaseName", resourceCulture);
            }
        }

        public static string DefaultModelGroupCaption {
            get {
                return ResourceManager.GetString("DefaultModelGroupCaption", resourceCulture);
            }
        }

        public static string DefaultModelGroupDescriptionCaption {
            get {
                return ResourceManager.GetString("DefaultModelGroupDescriptionCaption", resourceCulture);
            }
        }

        public static string DefaultNotchRoundingRadiusCaption {
            get {
                return ResourceManager.GetString("DefaultNotchRoundingRadiusCaption", resourceCulture);
            }
        }

        public static string DefaultOfficeCaption {
            get {
                return ResourceManager.GetString("DefaultOfficeCaption", resourceCulture);
            }
        }

        /// <summary>
        /// DefaultScreenshotFilename and DefaultVideoFilename at 1174 are resolved per culture. The
        /// same program can therefore suggest different default names under different UI cultures,
        /// and null if the key is missing everywhere.
        /// </summary>
        public static string DefaultScreenshotFilename {
            get {
                return ResourceManager.GetString("DefaultScreenshotFilename", resourceCulture);
            }
        }

        public static string DefaultSizeCaption {
            get {
                return ResourceManager.GetString("DefaultSizeCaption", resourceCulture);
            }
        }

        public static string DefaultSizeIDCaption {
            get {
                return ResourceManager.GetString("DefaultSizeIDCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The key literal matches the property name exactly, including its spelling of the suffix.
        /// The resource entry must use that same spelling to be found.
        /// </summary>
        public static string DefaultStruWalkerBackgroundCpation {
            get {
                return ResourceManager.GetString("DefaultStruWalkerBackgroundCpation", resourceCulture);
            }
        }

        public static string DefaultTypeSizeCaption {
            get {
                return ResourceManager.GetString("DefaultTypeSizeCaption", resourceCulture);
            }
        }

        public static string DefaultUserAttNameCaption {
            get {
                return ResourceManager.GetString("DefaultUserAttNameCaption", resourceCulture);
            }
        }

        public static string DefaultValueCaption {
            get {
                return ResourceManager.GetString("DefaultValueCaption", resourceCulture);
            }
        }

        public static string DefaultVideoFilename {
            get {
                return ResourceManager.GetString("DefaultVideoFilename", resourceCulture);
            }
        }

        public static string DefaultWorkCategoryCaption {
            get {
                return ResourceManager.GetString("DefaultWorkCategoryCaption", resourceCulture);
            }
        }

        public static string DefaultWorkFolderCaption {
            get {
                return ResourceManager.GetString("DefaultWorkFolderCaption", resourceCulture);
            }
        }

        public static string DEFINPUTHelpCaption {
            get {
                return ResourceManager.GetString("DEFINPUTHelpCaption", resourceCulture);
            }
        }

        /// <summary>
        /// DEFINPUTParamCaption and DEFINPUTHelpCaption above follow the same upper-case prefix
        /// convention as the other Help and Param pairs. Each resolves independently of the other.
        /// </summary>
        public static string DEFINPUTParamCaption {
            get {
                return ResourceManager.GetString("DEFINPUTParamCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Delete2Caption and DeleteCaption at 1228 are different keys that may hold different
        /// text. Choosing one over the other decides which resource entry is shown.
        /// </summary>
        public static string Delete2Caption {
            get {
                return ResourceManager.GetString("Delete2Caption", resourceCulture);
            }
        }

        public static string DeleteAllMessagesForUserCaption {
            get {
                return ResourceManager.GetString("DeleteAllMessagesForUserCaption", resourceCulture);
            }
        }

        public static string DeleteAttachmentCaption {
            get {
                return ResourceManager.GetString("DeleteAttachmentCaption", resourceCulture);
            }
        }

        public static string DeleteCamFileCaption {
            get {
                return ResourceManager.GetString("DeleteCamFileCaption", resourceCulture);
            }
        }

        public static string DeleteCaption {
            get {
                return ResourceManager.GetString("DeleteCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Although named like an identifier, this value comes from the localized resources. It can
        /// differ between cultures and is null if absent, like any caption.
        /// </summary>
        public static string DeleteColumnIDForSearchForm {
            get {
                return ResourceManager.GetString("DeleteColumnIDForSearchForm", resourceCulture);
            }
        }

        public static string DeleteConfirmCaption {
            get {
                return ResourceManager.GetString("DeleteConfirmCaption", resourceCulture);
            }
        }

        public static string DeleteContactsCaption {
            get {
                return ResourceManager.GetString("DeleteContactsCaption", resourceCulture);
            }
        }

        public static string DeleteDocumentCaption {
            get {
                return ResourceManager.GetString("DeleteDocumentCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The question text is a separate entry from DeleteDocumentCaption above. A dialog that
        /// uses both for its message and title makes two lookups, each with its own fallback.
        /// </summary>
        public static string DeleteDocumentQuestion {
            get {
                return ResourceManager.GetString("DeleteDocumentQuestion", resourceCulture);
            }
        }

        public static string DeleteDrawingLayerCaption {
            get {
                return ResourceManager.GetString("DeleteDrawingLayerCaption", resourceCulture);
            }
        }

        /// <summary>
        /// This key comes last simply because the entries are listed alphabetically. Getter order
        /// has no effect on lookups; each property is resolved on its own whenever it is read.
        /// </summary>
        public static string DeleteGanttChartCaption {
            get {
                return ResourceManager.GetString("DeleteGanttChartCaption", resourceCulture);
            }
        }
    }
}
