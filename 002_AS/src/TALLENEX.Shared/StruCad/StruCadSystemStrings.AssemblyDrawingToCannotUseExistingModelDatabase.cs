/*
 * Exposes localized display text as read-only static string properties of StruCadSystemStrings.
 * Each property fetches one named entry through the class's ResourceManager member, passing
 * resourceCulture. Every getter works the same way: a caller reads the property, the getter passes
 * a literal key and the current resourceCulture to GetString, and the result is returned
 * unchanged. Nothing is cached, so each read repeats the lookup and reflects whatever
 * resourceCulture holds at that moment. In every getter here the key literal is spelled exactly
 * like its property name, and the getters only read ResourceManager and resourceCulture, never
 * assign them.
 */
namespace TALLENEX.Shared.StruCad {
    
    
    public partial class StruCadSystemStrings {
        
        /// <summary>
        /// The key is a separate string literal, not derived from the property name. Renaming the
        /// property with a refactoring tool therefore leaves the lookup key as it was, while
        /// editing only the literal points the property at a different resource entry.
        /// </summary>
        public static string AssemblyDrawingCaption {
            get {
                // resourceCulture is read at the moment of each call rather than captured once, so
                // the value it holds when the property is read decides which culture is asked for.
                return ResourceManager.GetString("AssemblyDrawingCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each read calls GetString again. A caller that reads this inside a loop gets the same
        /// text on every pass only while resourceCulture stays the same between reads.
        /// </summary>
        public static string AssemblyIDCaption {
            get {
                return ResourceManager.GetString("AssemblyIDCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// There is no setter, so this text can only change through the resource entry behind the
        /// key or through the culture passed with it.
        /// </summary>
        public static string AssemblyMarkCaption {
            get {
                return ResourceManager.GetString("AssemblyMarkCaption", resourceCulture);
            }
        }
        
        public static string AssemblyNumberAndSecondaryPartCaption {
            get {
                return ResourceManager.GetString("AssemblyNumberAndSecondaryPartCaption", resourceCulture);
            }
        }
        
        public static string AssignedToCaption {
            get {
                return ResourceManager.GetString("AssignedToCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Pairs with ASSMARKParamCaption below under a shared prefix. The two use different keys,
        /// so a caller showing both performs two lookups, and each text can be translated on its
        /// own.
        /// </summary>
        public static string ASSMARKHelpCaption {
            get {
                return ResourceManager.GetString("ASSMARKHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Its key differs from the one just above only in Param versus Help. Swapping those words
        /// in either literal would make the property fetch its partner's text.
        /// </summary>
        public static string ASSMARKParamCaption {
            get {
                return ResourceManager.GetString("ASSMARKParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Follows the same Help and Param pairing as the ASSMARK entries, with ASSPREFParamCaption
        /// just below as its partner and a separate key for each.
        /// </summary>
        public static string ASSPREFHelpCaption {
            get {
                return ResourceManager.GetString("ASSPREFHelpCaption", resourceCulture);
            }
        }
        
        public static string ASSPREFParamCaption {
            get {
                return ResourceManager.GetString("ASSPREFParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// AttachedBCaption through AttachedUCaption form a run of eight properties whose keys
        /// differ only in the letters between Attached and Caption. Each key, including the
        /// two-letter RO one, names its own entry, and nothing here maps one to another.
        /// </summary>
        public static string AttachedBCaption {
            get {
                return ResourceManager.GetString("AttachedBCaption", resourceCulture);
            }
        }
        
        public static string AttachedCCaption {
            get {
                return ResourceManager.GetString("AttachedCCaption", resourceCulture);
            }
        }
        
        public static string AttachedICaption {
            get {
                return ResourceManager.GetString("AttachedICaption", resourceCulture);
            }
        }
        
        public static string AttachedLCaption {
            get {
                return ResourceManager.GetString("AttachedLCaption", resourceCulture);
            }
        }
        
        public static string AttachedMCaption {
            get {
                return ResourceManager.GetString("AttachedMCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The only key in the Attached run with two letters in the middle. Both letters are part
        /// of the literal and must stay together for the key to match the property name.
        /// </summary>
        public static string AttachedROCaption {
            get {
                return ResourceManager.GetString("AttachedROCaption", resourceCulture);
            }
        }
        
        public static string AttachedTCaption {
            get {
                return ResourceManager.GetString("AttachedTCaption", resourceCulture);
            }
        }
        
        public static string AttachedUCaption {
            get {
                return ResourceManager.GetString("AttachedUCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// AttachingCamFilesCaption and AttachingDrawingsCaption are separate keys. A caller that
        /// reports both kinds of attachment reads two properties rather than one shared text.
        /// </summary>
        public static string AttachingCamFilesCaption {
            get {
                return ResourceManager.GetString("AttachingCamFilesCaption", resourceCulture);
            }
        }
        
        public static string AttachingDrawingsCaption {
            get {
                return ResourceManager.GetString("AttachingDrawingsCaption", resourceCulture);
            }
        }
        
        public static string AttachingToExistingDatabaseCaption {
            get {
                return ResourceManager.GetString("AttachingToExistingDatabaseCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// AttachmentCaption and AttchmentCaption further down are distinct keys despite the close
        /// spelling. Each returns its own entry, so callers get the text of whichever one they
        /// name, and editing one leaves the other unchanged.
        /// </summary>
        public static string AttachmentCaption {
            get {
                return ResourceManager.GetString("AttachmentCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The literal keeps the lowercase n in Attachmentname, matching the property name
        /// character for character like every other getter in this class.
        /// </summary>
        public static string AttachmentnameUniqueCaption {
            get {
                return ResourceManager.GetString("AttachmentnameUniqueCaption", resourceCulture);
            }
        }
        
        public static string AttachRFIFileCaption {
            get {
                return ResourceManager.GetString("AttachRFIFileCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// AttchFileFilterCaption, AttchFilesAlreadyCaption and AttchFilesCaption use the Attch
        /// prefix in both property and key. A text search for Attach alone does not find these
        /// three.
        /// </summary>
        public static string AttchFileFilterCaption {
            get {
                return ResourceManager.GetString("AttchFileFilterCaption", resourceCulture);
            }
        }
        
        public static string AttchFilesAlreadyCaption {
            get {
                return ResourceManager.GetString("AttchFilesAlreadyCaption", resourceCulture);
            }
        }
        
        public static string AttchFilesCaption {
            get {
                return ResourceManager.GetString("AttchFilesCaption", resourceCulture);
            }
        }
        
        public static string AttchmentCaption {
            get {
                return ResourceManager.GetString("AttchmentCaption", resourceCulture);
            }
        }
        
        public static string AttenuationCaption {
            get {
                return ResourceManager.GetString("AttenuationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// AttributeCaption is followed by Name, Type and Value variants, each with its own key. A
        /// caller labelling all three needs three reads and three lookups.
        /// </summary>
        public static string AttributeCaption {
            get {
                return ResourceManager.GetString("AttributeCaption", resourceCulture);
            }
        }
        
        public static string AttributeNameCaption {
            get {
                return ResourceManager.GetString("AttributeNameCaption", resourceCulture);
            }
        }
        
        public static string AttributeTypeCaption {
            get {
                return ResourceManager.GetString("AttributeTypeCaption", resourceCulture);
            }
        }
        
        public static string AttributeValueCaption {
            get {
                return ResourceManager.GetString("AttributeValueCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// One of several keys without the Caption suffix. The getter behaves the same as the
        /// others, because the lookup uses only the literal and no naming convention.
        /// </summary>
        public static string AutoArchiveDPS {
            get {
                return ResourceManager.GetString("AutoArchiveDPS", resourceCulture);
            }
        }
        
        /// <summary>
        /// This entry and the next four AutoCAD entries each have a separate key. Changing the
        /// wording of one format or file label does not change the others.
        /// </summary>
        public static string AutoCADDesignFormatCaption {
            get {
                return ResourceManager.GetString("AutoCADDesignFormatCaption", resourceCulture);
            }
        }
        
        public static string AutoCADDrawingCaption {
            get {
                return ResourceManager.GetString("AutoCADDrawingCaption", resourceCulture);
            }
        }
        
        public static string AutoCADDrawingFormatCaption {
            get {
                return ResourceManager.GetString("AutoCADDrawingFormatCaption", resourceCulture);
            }
        }
        
        public static string AutoCADDXFCaption {
            get {
                return ResourceManager.GetString("AutoCADDXFCaption", resourceCulture);
            }
        }
        
        public static string AutoCADFilesCaption {
            get {
                return ResourceManager.GetString("AutoCADFilesCaption", resourceCulture);
            }
        }
        
        public static string AutoDetectCaption {
            get {
                return ResourceManager.GetString("AutoDetectCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Long keys like this one are passed whole, with no prefix added or shortening applied.
        /// The resource entry has to carry the full name for the key to match.
        /// </summary>
        public static string AutomaticallyOpenCad3DAfterModelCreationCaption {
            get {
                return ResourceManager.GetString("AutomaticallyOpenCad3DAfterModelCreationCaption", resourceCulture);
            }
        }
        
        public static string AutomaticOperationCaption {
            get {
                return ResourceManager.GetString("AutomaticOperationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// AvailableInStruWalkerPlusCaption and AvailableSharedModelsCaption share only the
        /// Available prefix. They are independent entries fetched the same way.
        /// </summary>
        public static string AvailableInStruWalkerPlusCaption {
            get {
                return ResourceManager.GetString("AvailableInStruWalkerPlusCaption", resourceCulture);
            }
        }
        
        public static string AvailableSharedModelsCaption {
            get {
                return ResourceManager.GetString("AvailableSharedModelsCaption", resourceCulture);
            }
        }
        
        public static string AverageCaption {
            get {
                return ResourceManager.GetString("AverageCaption", resourceCulture);
            }
        }
        
        public static string AviCaption {
            get {
                return ResourceManager.GetString("AviCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// AxesColorCaption and AxesColourCaption just below are two separate keys that differ in
        /// spelling. A caller gets whichever entry it names, and the two texts need not match.
        /// </summary>
        public static string AxesColorCaption {
            get {
                return ResourceManager.GetString("AxesColorCaption", resourceCulture);
            }
        }
        
        public static string AxesColourCaption {
            get {
                return ResourceManager.GetString("AxesColourCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// BackColorCaption uses Color while BackgroundColourCaption below uses Colour. The
        /// spelling in each literal follows its own property name, and the two are separate
        /// entries.
        /// </summary>
        public static string BackColorCaption {
            get {
                return ResourceManager.GetString("BackColorCaption", resourceCulture);
            }
        }
        
        public static string BackflushCaption {
            get {
                return ResourceManager.GetString("BackflushCaption", resourceCulture);
            }
        }
        
        public static string BackgroundColourCaption {
            get {
                return ResourceManager.GetString("BackgroundColourCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// BackgroundGalleryCaption, BackgroundGradientCaption and BackgroundTypeCaption are three
        /// keys sharing a prefix. Each is looked up on its own and returns its own text.
        /// </summary>
        public static string BackgroundGalleryCaption {
            get {
                return ResourceManager.GetString("BackgroundGalleryCaption", resourceCulture);
            }
        }
        
        public static string BackgroundGradientCaption {
            get {
                return ResourceManager.GetString("BackgroundGradientCaption", resourceCulture);
            }
        }
        
        public static string BackgroundTypeCaption {
            get {
                return ResourceManager.GetString("BackgroundTypeCaption", resourceCulture);
            }
        }
        
        public static string BackingCaption {
            get {
                return ResourceManager.GetString("BackingCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// BackupFailureCaption and BackupModifiedCaption are separate messages. Neither getter
        /// picks between them; the caller decides which property to read.
        /// </summary>
        public static string BackupFailureCaption {
            get {
                return ResourceManager.GetString("BackupFailureCaption", resourceCulture);
            }
        }
        
        public static string BackupModifiedCaption {
            get {
                return ResourceManager.GetString("BackupModifiedCaption", resourceCulture);
            }
        }
        
        public static string BaseDrawingsCaption {
            get {
                return ResourceManager.GetString("BaseDrawingsCaption", resourceCulture);
            }
        }
        
        public static string BatchEditWeldSizeRulesCaption {
            get {
                return ResourceManager.GetString("BatchEditWeldSizeRulesCaption", resourceCulture);
            }
        }
        
        public static string BatchUpdateCaption {
            get {
                return ResourceManager.GetString("BatchUpdateCaption", resourceCulture);
            }
        }
        
        public static string BCaption {
            get {
                return ResourceManager.GetString("BCaption", resourceCulture);
            }
        }
        
        public static string BelowCaption {
            get {
                return ResourceManager.GetString("BelowCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Another Help and Param pair, with BENTPLTParamCaption just below. The upper-case prefix
        /// is part of both property names and both literals.
        /// </summary>
        public static string BENTPLTHelpCaption {
            get {
                return ResourceManager.GetString("BENTPLTHelpCaption", resourceCulture);
            }
        }
        
        public static string BENTPLTParamCaption {
            get {
                return ResourceManager.GetString("BENTPLTParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// BevelGrooveCaption and the longer BevelGrooveWithBroadRootFaceCaption below have
        /// independent keys. The shorter key is not a prefix match for the longer one, since each
        /// getter passes its full literal.
        /// </summary>
        public static string BevelGrooveCaption {
            get {
                return ResourceManager.GetString("BevelGrooveCaption", resourceCulture);
            }
        }
        
        public static string BevelGrooveWithBroadRootFaceCaption {
            get {
                return ResourceManager.GetString("BevelGrooveWithBroadRootFaceCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// BEVEL follows the same Help and Param pairing, with BEVELParamCaption next. These
        /// upper-case keys are distinct from the mixed-case BevelGroove keys just above.
        /// </summary>
        public static string BEVELHelpCaption {
            get {
                return ResourceManager.GetString("BEVELHelpCaption", resourceCulture);
            }
        }
        
        public static string BEVELParamCaption {
            get {
                return ResourceManager.GetString("BEVELParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key uses the prefix BIMConnect, while the run that follows uses BIMConnection. The
        /// two prefixes are not interchangeable in the literals.
        /// </summary>
        public static string BIMConnectCaption {
            get {
                return ResourceManager.GetString("BIMConnectCaption", resourceCulture);
            }
        }
        
        public static string BIMConnectionCategoryInfoCaption {
            get {
                return ResourceManager.GetString("BIMConnectionCategoryInfoCaption", resourceCulture);
            }
        }
        
        public static string BIMConnectionCategoryStatusCaption {
            get {
                return ResourceManager.GetString("BIMConnectionCategoryStatusCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// BIMConnectionDescDescriptionCaption and BIMConnectionDescriptionCaption differ only by
        /// the extra Desc. Adding or dropping that word in a literal would fetch the other entry.
        /// </summary>
        public static string BIMConnectionDescDescriptionCaption {
            get {
                return ResourceManager.GetString("BIMConnectionDescDescriptionCaption", resourceCulture);
            }
        }
        
        public static string BIMConnectionDescriptionCaption {
            get {
                return ResourceManager.GetString("BIMConnectionDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// From here the BIMConnection entries mostly come in pairs of a plain caption and a
        /// DescriptionCaption, for DesignCode, Name, Result, Status and Type. Each half of a pair
        /// is its own lookup with independent text.
        /// </summary>
        public static string BIMConnectionDesignCodeCaption {
            get {
                return ResourceManager.GetString("BIMConnectionDesignCodeCaption", resourceCulture);
            }
        }
        
        public static string BIMConnectionDesignCodeDescriptionCaption {
            get {
                return ResourceManager.GetString("BIMConnectionDesignCodeDescriptionCaption", resourceCulture);
            }
        }
        
        public static string BIMConnectionDisplayNameCaption {
            get {
                return ResourceManager.GetString("BIMConnectionDisplayNameCaption", resourceCulture);
            }
        }
        
        public static string BIMConnectionNameCaption {
            get {
                return ResourceManager.GetString("BIMConnectionNameCaption", resourceCulture);
            }
        }
        
        public static string BIMConnectionNameDescriptionCaption {
            get {
                return ResourceManager.GetString("BIMConnectionNameDescriptionCaption", resourceCulture);
            }
        }
        
        public static string BIMConnectionResultCaption {
            get {
                return ResourceManager.GetString("BIMConnectionResultCaption", resourceCulture);
            }
        }
        
        public static string BIMConnectionResultDescriptionCaption {
            get {
                return ResourceManager.GetString("BIMConnectionResultDescriptionCaption", resourceCulture);
            }
        }
        
        public static string BIMConnectionStatusCaption {
            get {
                return ResourceManager.GetString("BIMConnectionStatusCaption", resourceCulture);
            }
        }
        
        public static string BIMConnectionStatusDescriptionCaption {
            get {
                return ResourceManager.GetString("BIMConnectionStatusDescriptionCaption", resourceCulture);
            }
        }
        
        public static string BIMConnectionTypeCaption {
            get {
                return ResourceManager.GetString("BIMConnectionTypeCaption", resourceCulture);
            }
        }
        
        public static string BIMConnectionTypeDescriptionCaption {
            get {
                return ResourceManager.GetString("BIMConnectionTypeDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// BIMConnectNameExists and BIMConnectPromptDelete below carry no Caption suffix. They
        /// still follow the rule that the key equals the property name.
        /// </summary>
        public static string BIMConnectNameExists {
            get {
                return ResourceManager.GetString("BIMConnectNameExists", resourceCulture);
            }
        }
        
        public static string BIMConnectPromptDelete {
            get {
                return ResourceManager.GetString("BIMConnectPromptDelete", resourceCulture);
            }
        }
        
        public static string BIMReviewUnavailableTooltipCaption {
            get {
                return ResourceManager.GetString("BIMReviewUnavailableTooltipCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The BIMShare_ entries keep the underscore in both property name and key. They form three
        /// pairs of a message and a title (ImportSuccessful, SaveSuccessful, ShareComplete), each
        /// half read as a separate lookup.
        /// </summary>
        public static string BIMShare_ImportSuccessful {
            get {
                return ResourceManager.GetString("BIMShare_ImportSuccessful", resourceCulture);
            }
        }
        
        public static string BIMShare_ImportSuccessfulTitle {
            get {
                return ResourceManager.GetString("BIMShare_ImportSuccessfulTitle", resourceCulture);
            }
        }
        
        public static string BIMShare_SaveSuccessful {
            get {
                return ResourceManager.GetString("BIMShare_SaveSuccessful", resourceCulture);
            }
        }
        
        public static string BIMShare_SaveSuccessfulTitle {
            get {
                return ResourceManager.GetString("BIMShare_SaveSuccessfulTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unlike the other two pairs, this message carries an explicit Message suffix, so the
        /// pair's keys are ShareCompleteMessage and ShareCompleteTitle, not ShareComplete and
        /// ShareCompleteTitle.
        /// </summary>
        public static string BIMShare_ShareCompleteMessage {
            get {
                return ResourceManager.GetString("BIMShare_ShareCompleteMessage", resourceCulture);
            }
        }
        
        public static string BIMShare_ShareCompleteTitle {
            get {
                return ResourceManager.GetString("BIMShare_ShareCompleteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unlike the entries just above, this key has no underscore after BIMShare.
        /// </summary>
        public static string BIMShareTitleCaption {
            get {
                return ResourceManager.GetString("BIMShareTitleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// BlackCaption, BlackThemeCaption and BlackThemeDescriptionCaption are three separate
        /// keys. The Blue entries below repeat the same three-part shape with their own keys.
        /// </summary>
        public static string BlackCaption {
            get {
                return ResourceManager.GetString("BlackCaption", resourceCulture);
            }
        }
        
        public static string BlackThemeCaption {
            get {
                return ResourceManager.GetString("BlackThemeCaption", resourceCulture);
            }
        }
        
        public static string BlackThemeDescriptionCaption {
            get {
                return ResourceManager.GetString("BlackThemeDescriptionCaption", resourceCulture);
            }
        }
        
        public static string BlankValuesNotAllowedCaption {
            get {
                return ResourceManager.GetString("BlankValuesNotAllowedCaption", resourceCulture);
            }
        }
        
        public static string BlindHoleCaption {
            get {
                return ResourceManager.GetString("BlindHoleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// BlockCaption and BlocksCaption are separate entries, and none of these getters takes an
        /// argument. Singular or plural wording is chosen by which property the caller reads, not
        /// by any count passed in.
        /// </summary>
        public static string BlockCaption {
            get {
                return ResourceManager.GetString("BlockCaption", resourceCulture);
            }
        }
        
        public static string BlockNumberCaption {
            get {
                return ResourceManager.GetString("BlockNumberCaption", resourceCulture);
            }
        }
        
        public static string BlocksCaption {
            get {
                return ResourceManager.GetString("BlocksCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// BlueCaption, BlueThemeCaption and BlueThemeDescriptionCaption mirror the three Black
        /// entries above. Each is still its own lookup.
        /// </summary>
        public static string BlueCaption {
            get {
                return ResourceManager.GetString("BlueCaption", resourceCulture);
            }
        }
        
        public static string BlueThemeCaption {
            get {
                return ResourceManager.GetString("BlueThemeCaption", resourceCulture);
            }
        }
        
        public static string BlueThemeDescriptionCaption {
            get {
                return ResourceManager.GetString("BlueThemeDescriptionCaption", resourceCulture);
            }
        }
        
        public static string BocadFileCaption {
            get {
                return ResourceManager.GetString("BocadFileCaption", resourceCulture);
            }
        }
        
        public static string BodyTypeCaption {
            get {
                return ResourceManager.GetString("BodyTypeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// BoltCaption and BoltsCaption further down are separate singular and plural entries, just
        /// like the Block pair. BoltCount, BoltDiameter and BoltType each add a further key.
        /// </summary>
        public static string BoltCaption {
            get {
                return ResourceManager.GetString("BoltCaption", resourceCulture);
            }
        }
        
        public static string BoltCountCaption {
            get {
                return ResourceManager.GetString("BoltCountCaption", resourceCulture);
            }
        }
        
        public static string BoltDiameterCaption {
            get {
                return ResourceManager.GetString("BoltDiameterCaption", resourceCulture);
            }
        }
        
        public static string BoltsCaption {
            get {
                return ResourceManager.GetString("BoltsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This uses Color, while BottomColourCaption below uses Colour. Each literal keeps the
        /// spelling of its own property name.
        /// </summary>
        public static string BoltsColorCaption {
            get {
                return ResourceManager.GetString("BoltsColorCaption", resourceCulture);
            }
        }
        
        public static string BoltTypeCaption {
            get {
                return ResourceManager.GetString("BoltTypeCaption", resourceCulture);
            }
        }
        
        public static string BooleanCaption {
            get {
                return ResourceManager.GetString("BooleanCaption", resourceCulture);
            }
        }
        
        public static string BorrowCaption {
            get {
                return ResourceManager.GetString("BorrowCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// BotCaption and BotFlangeCaption are distinct from BottomCaption and BottomFlangeCaption
        /// below. The short and long forms each fetch their own text.
        /// </summary>
        public static string BotCaption {
            get {
                return ResourceManager.GetString("BotCaption", resourceCulture);
            }
        }
        
        public static string BotFlangeCaption {
            get {
                return ResourceManager.GetString("BotFlangeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is written in capitals up to the Caption suffix, and the property name has the
        /// same casing, keeping the key-equals-name rule.
        /// </summary>
        public static string BOTHLENGTHSCaption {
            get {
                return ResourceManager.GetString("BOTHLENGTHSCaption", resourceCulture);
            }
        }
        
        public static string BottomCaption {
            get {
                return ResourceManager.GetString("BottomCaption", resourceCulture);
            }
        }
        
        public static string BottomColourCaption {
            get {
                return ResourceManager.GetString("BottomColourCaption", resourceCulture);
            }
        }
        
        public static string BottomFlangeCaption {
            get {
                return ResourceManager.GetString("BottomFlangeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// BottomLeftCaption and BottomRightCaption are independent keys, so the left and right
        /// labels are translated separately.
        /// </summary>
        public static string BottomLeftCaption {
            get {
                return ResourceManager.GetString("BottomLeftCaption", resourceCulture);
            }
        }
        
        public static string BottomRightCaption {
            get {
                return ResourceManager.GetString("BottomRightCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The bounding-box centre-point entries give one general caption, then a caption and a
        /// description for each of X, Y and Z. That makes seven keys in all, each fetched
        /// separately.
        /// </summary>
        public static string BoundingBoxCentrePointCoordinateTranslationCaption {
            get {
                return ResourceManager.GetString("BoundingBoxCentrePointCoordinateTranslationCaption", resourceCulture);
            }
        }
        
        public static string BoundingBoxCentrePointXCoordinateTranslationCaption {
            get {
                return ResourceManager.GetString("BoundingBoxCentrePointXCoordinateTranslationCaption", resourceCulture);
            }
        }
        
        public static string BoundingBoxCentrePointXCoordinateTranslationDescriptionCaption {
            get {
                return ResourceManager.GetString("BoundingBoxCentrePointXCoordinateTranslationDescriptionCaption", resourceCulture);
            }
        }
        
        public static string BoundingBoxCentrePointYCoordinateTranslationCaption {
            get {
                return ResourceManager.GetString("BoundingBoxCentrePointYCoordinateTranslationCaption", resourceCulture);
            }
        }
        
        public static string BoundingBoxCentrePointYCoordinateTranslationDescriptionCaption {
            get {
                return ResourceManager.GetString("BoundingBoxCentrePointYCoordinateTranslationDescriptionCaption", resourceCulture);
            }
        }
        
        public static string BoundingBoxCentrePointZCoordinateTranslationCaption {
            get {
                return ResourceManager.GetString("BoundingBoxCentrePointZCoordinateTranslationCaption", resourceCulture);
            }
        }
        
        public static string BoundingBoxCentrePointZCoordinateTranslationDescriptionCaption {
            get {
                return ResourceManager.GetString("BoundingBoxCentrePointZCoordinateTranslationDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Height, Length and Width each have a caption, a category caption and a description
        /// caption. Labelling the full set takes nine lookups.
        /// </summary>
        public static string BoxHeightCaption {
            get {
                return ResourceManager.GetString("BoxHeightCaption", resourceCulture);
            }
        }
        
        public static string BoxHeightCategoryCaption {
            get {
                return ResourceManager.GetString("BoxHeightCategoryCaption", resourceCulture);
            }
        }
        
        public static string BoxHeightDescriptionCaption {
            get {
                return ResourceManager.GetString("BoxHeightDescriptionCaption", resourceCulture);
            }
        }
        
        public static string BoxLengthCaption {
            get {
                return ResourceManager.GetString("BoxLengthCaption", resourceCulture);
            }
        }
        
        public static string BoxLengthCategoryCaption {
            get {
                return ResourceManager.GetString("BoxLengthCategoryCaption", resourceCulture);
            }
        }
        
        public static string BoxLengthDescriptionCaption {
            get {
                return ResourceManager.GetString("BoxLengthDescriptionCaption", resourceCulture);
            }
        }
        
        public static string BoxWidthCaption {
            get {
                return ResourceManager.GetString("BoxWidthCaption", resourceCulture);
            }
        }
        
        public static string BoxWidthCategoryCaption {
            get {
                return ResourceManager.GetString("BoxWidthCategoryCaption", resourceCulture);
            }
        }
        
        public static string BoxWidthDescriptionCaption {
            get {
                return ResourceManager.GetString("BoxWidthDescriptionCaption", resourceCulture);
            }
        }
        
        public static string BrowseForNetworkServersCaption {
            get {
                return ResourceManager.GetString("BrowseForNetworkServersCaption", resourceCulture);
            }
        }
        
        public static string BulgarianCaption {
            get {
                return ResourceManager.GetString("BulgarianCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// ButtonExistsCaption and ButtonMenuExistsCaption below are separate messages. A caller
        /// that reports a clash chooses between them by which property it reads.
        /// </summary>
        public static string ButtonExistsCaption {
            get {
                return ResourceManager.GetString("ButtonExistsCaption", resourceCulture);
            }
        }
        
        public static string ButtonMenuExistsCaption {
            get {
                return ResourceManager.GetString("ButtonMenuExistsCaption", resourceCulture);
            }
        }
        
        public static string ButtonToolsAddedCaption {
            get {
                return ResourceManager.GetString("ButtonToolsAddedCaption", resourceCulture);
            }
        }
        
        public static string ByLayerCaption {
            get {
                return ResourceManager.GetString("ByLayerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Cad2DCaption and Cad3DCaption use an upper-case D, unlike the Cad3d memory-warning
        /// entries below. The casing in each literal follows its own property.
        /// </summary>
        public static string Cad2DCaption {
            get {
                return ResourceManager.GetString("Cad2DCaption", resourceCulture);
            }
        }
        
        public static string Cad3DApplicationAlreadyRunningCaption {
            get {
                return ResourceManager.GetString("Cad3DApplicationAlreadyRunningCaption", resourceCulture);
            }
        }
        
        public static string Cad3DCaption {
            get {
                return ResourceManager.GetString("Cad3DCaption", resourceCulture);
            }
        }
        
        public static string Cad3DDocumentStyleCaption {
            get {
                return ResourceManager.GetString("Cad3DDocumentStyleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The lowercase d in Cad3d appears in both the property name and the key. The Text and
        /// Title halves of this warning are read as two separate lookups.
        /// </summary>
        public static string Cad3dMemoryWarningText {
            get {
                return ResourceManager.GetString("Cad3dMemoryWarningText", resourceCulture);
            }
        }
        
        public static string Cad3dMemoryWarningTitle {
            get {
                return ResourceManager.GetString("Cad3dMemoryWarningTitle", resourceCulture);
            }
        }
        
        public static string CadApplicationOptionsCaption {
            get {
                return ResourceManager.GetString("CadApplicationOptionsCaption", resourceCulture);
            }
        }
        
        public static string CadCommandCaption {
            get {
                return ResourceManager.GetString("CadCommandCaption", resourceCulture);
            }
        }
        
        public static string CadMacroCaption {
            get {
                return ResourceManager.GetString("CadMacroCaption", resourceCulture);
            }
        }
        
        public static string CadPointerCaption {
            get {
                return ResourceManager.GetString("CadPointerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// CadPointerDoesnotExist and CadPointerNotExistCaption below are two separate keys. Each
        /// returns its own text, and changing one entry leaves the other as it was.
        /// </summary>
        public static string CadPointerDoesnotExist {
            get {
                return ResourceManager.GetString("CadPointerDoesnotExist", resourceCulture);
            }
        }
        
        public static string CadPointerNotExistCaption {
            get {
                return ResourceManager.GetString("CadPointerNotExistCaption", resourceCulture);
            }
        }
        
        public static string CadPointersCaption {
            get {
                return ResourceManager.GetString("CadPointersCaption", resourceCulture);
            }
        }
        
        public static string CadViewAnimationCaption {
            get {
                return ResourceManager.GetString("CadViewAnimationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// CalcTimeRemCaption keeps its short form in both the property name and the key literal.
        /// </summary>
        public static string CalcTimeRemCaption {
            get {
                return ResourceManager.GetString("CalcTimeRemCaption", resourceCulture);
            }
        }
        
        public static string CalculatePartOrderCaption {
            get {
                return ResourceManager.GetString("CalculatePartOrderCaption", resourceCulture);
            }
        }
        
        public static string CalculatingObjectsCaption {
            get {
                return ResourceManager.GetString("CalculatingObjectsCaption", resourceCulture);
            }
        }
        
        public static string CamApplicationCaption {
            get {
                return ResourceManager.GetString("CamApplicationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// CAM is in capitals in this key and in CAMFolderCaption, while most other Cam keys use
        /// Cam. Each literal keeps the casing of its own property name.
        /// </summary>
        public static string CAMCategoriesCaption {
            get {
                return ResourceManager.GetString("CAMCategoriesCaption", resourceCulture);
            }
        }
        
        public static string CamDefaultsDescriptionCaption {
            get {
                return ResourceManager.GetString("CamDefaultsDescriptionCaption", resourceCulture);
            }
        }
        
        public static string CamDefaultsGroupCaption {
            get {
                return ResourceManager.GetString("CamDefaultsGroupCaption", resourceCulture);
            }
        }
        
        public static string CameraPathCaption {
            get {
                return ResourceManager.GetString("CameraPathCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// CameraPathMixKeysAddOrtho and CameraPathMixKeysAddPerspective below form a pair without
        /// a Caption suffix. Each is still a separate lookup.
        /// </summary>
        public static string CameraPathMixKeysAddOrtho {
            get {
                return ResourceManager.GetString("CameraPathMixKeysAddOrtho", resourceCulture);
            }
        }
        
        public static string CameraPathMixKeysAddPerspective {
            get {
                return ResourceManager.GetString("CameraPathMixKeysAddPerspective", resourceCulture);
            }
        }
        
        /// <summary>
        /// CamFileCaption and CamFilesCaption below are separate singular and plural entries,
        /// selected by which property is read.
        /// </summary>
        public static string CamFileCaption {
            get {
                return ResourceManager.GetString("CamFileCaption", resourceCulture);
            }
        }
        
        public static string CamFilesCaption {
            get {
                return ResourceManager.GetString("CamFilesCaption", resourceCulture);
            }
        }
        
        public static string CAMFolderCaption {
            get {
                return ResourceManager.GetString("CAMFolderCaption", resourceCulture);
            }
        }
        
        public static string CamPropertiesCaption {
            get {
                return ResourceManager.GetString("CamPropertiesCaption", resourceCulture);
            }
        }
        
        public static string CamViewerApplicationCaption {
            get {
                return ResourceManager.GetString("CamViewerApplicationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Read through the same getter shape as every other entry, so its text depends only on the
        /// resource entry and the culture passed at read time.
        /// </summary>
        public static string CancelCaption {
            get {
                return ResourceManager.GetString("CancelCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Cannot entries from here to the end are separate message keys. No getter here
        /// formats or joins text, so whatever GetString returns reaches the caller unchanged, and
        /// any further composition is done by the caller.
        /// </summary>
        public static string CannotAddBackupTaskCaption {
            get {
                return ResourceManager.GetString("CannotAddBackupTaskCaption", resourceCulture);
            }
        }
        
        public static string CannotAddCaption {
            get {
                return ResourceManager.GetString("CannotAddCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CannotDelete messages for admin user, default office, default work category, default
        /// work folder, licence server, local server and a server that still has models each have
        /// their own key. A caller picks one by the case it is reporting.
        /// </summary>
        public static string CannotDeleteAdminUserCaption {
            get {
                return ResourceManager.GetString("CannotDeleteAdminUserCaption", resourceCulture);
            }
        }
        
        public static string CannotDeleteDefaultOfficeCaption {
            get {
                return ResourceManager.GetString("CannotDeleteDefaultOfficeCaption", resourceCulture);
            }
        }
        
        public static string CannotDeleteDefaultWorkCategoryCaption {
            get {
                return ResourceManager.GetString("CannotDeleteDefaultWorkCategoryCaption", resourceCulture);
            }
        }
        
        public static string CannotDeleteDefaultWorkFolderCaption {
            get {
                return ResourceManager.GetString("CannotDeleteDefaultWorkFolderCaption", resourceCulture);
            }
        }
        
        public static string CannotDeleteLicenseServerCaption {
            get {
                return ResourceManager.GetString("CannotDeleteLicenseServerCaption", resourceCulture);
            }
        }
        
        public static string CannotDeleteLocalServerCaption {
            get {
                return ResourceManager.GetString("CannotDeleteLocalServerCaption", resourceCulture);
            }
        }
        
        public static string CannotDeleteServerAsModelsExistCaption {
            get {
                return ResourceManager.GetString("CannotDeleteServerAsModelsExistCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The name uses Details, in the plural, both as property and as key, while the Purge and
        /// Rollback warnings below use their own verbs in the same First pattern.
        /// </summary>
        public static string CannotDetailsFirstWarningCaption {
            get {
                return ResourceManager.GetString("CannotDetailsFirstWarningCaption", resourceCulture);
            }
        }
        
        public static string CannotEditParFileCaption {
            get {
                return ResourceManager.GetString("CannotEditParFileCaption", resourceCulture);
            }
        }
        
        public static string CannotFindDefinitionFileCaption {
            get {
                return ResourceManager.GetString("CannotFindDefinitionFileCaption", resourceCulture);
            }
        }
        
        public static string CannotFindOptimiserCaption {
            get {
                return ResourceManager.GetString("CannotFindOptimiserCaption", resourceCulture);
            }
        }
        
        public static string CannotGetDriveInformationCaption {
            get {
                return ResourceManager.GetString("CannotGetDriveInformationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key ends in Error rather than Caption. The getter still passes it exactly as the
        /// property is named.
        /// </summary>
        public static string CannotInsertDuplicateError {
            get {
                return ResourceManager.GetString("CannotInsertDuplicateError", resourceCulture);
            }
        }
        
        /// <summary>
        /// CannotInstall messages each have their own key, so an installer check reads the one
        /// matching the condition it found, and no shared text is reused.
        /// </summary>
        public static string CannotInstallMachineAndAccountSameNameCaption {
            get {
                return ResourceManager.GetString("CannotInstallMachineAndAccountSameNameCaption", resourceCulture);
            }
        }
        
        public static string CannotInstallNoInstallKeyCaption {
            get {
                return ResourceManager.GetString("CannotInstallNoInstallKeyCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Three entries share the CannotInstallRepairRelativePath prefix: this base caption and
        /// two longer variants just below. Each has its own key.
        /// </summary>
        public static string CannotInstallRepairRelativePathCaption {
            get {
                return ResourceManager.GetString("CannotInstallRepairRelativePathCaption", resourceCulture);
            }
        }
        
        public static string CannotInstallRepairRelativePathFixCaption {
            get {
                return ResourceManager.GetString("CannotInstallRepairRelativePathFixCaption", resourceCulture);
            }
        }
        
        public static string CannotInstallRepairRelativePathInfoCaption {
            get {
                return ResourceManager.GetString("CannotInstallRepairRelativePathInfoCaption", resourceCulture);
            }
        }
        
        public static string CannotInstallToCompressedDiskCaption {
            get {
                return ResourceManager.GetString("CannotInstallToCompressedDiskCaption", resourceCulture);
            }
        }
        
        public static string CannotInstallUACOnCaption {
            get {
                return ResourceManager.GetString("CannotInstallUACOnCaption", resourceCulture);
            }
        }
        
        public static string CannotPlotDocCaption {
            get {
                return ResourceManager.GetString("CannotPlotDocCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// CannotPurgeFirst and CannotPurgeLatest form a pair, as do CannotRollbackFirst and
        /// CannotRollbackLatest below. Each warning in a pair is looked up separately.
        /// </summary>
        public static string CannotPurgeFirstWarningCaption {
            get {
                return ResourceManager.GetString("CannotPurgeFirstWarningCaption", resourceCulture);
            }
        }
        
        public static string CannotPurgeLatestWarningCaption {
            get {
                return ResourceManager.GetString("CannotPurgeLatestWarningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// CannotRetrieveSQLCollationCaption and CannotRetrieveSQLProductVersionCaption are
        /// independent messages for two separate retrieval failures. Each is its own key.
        /// </summary>
        public static string CannotRetrieveSQLCollationCaption {
            get {
                return ResourceManager.GetString("CannotRetrieveSQLCollationCaption", resourceCulture);
            }
        }
        
        public static string CannotRetrieveSQLProductVersionCaption {
            get {
                return ResourceManager.GetString("CannotRetrieveSQLProductVersionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two CannotReturn messages, one for an in-use licence and one for a licence from
        /// another machine, are separate keys read separately.
        /// </summary>
        public static string CannotReturnInUseLicenseCaption {
            get {
                return ResourceManager.GetString("CannotReturnInUseLicenseCaption", resourceCulture);
            }
        }
        
        public static string CannotReturnLicenseFromDifferentMachineCaption {
            get {
                return ResourceManager.GetString("CannotReturnLicenseFromDifferentMachineCaption", resourceCulture);
            }
        }
        
        public static string CannotRollbackFirstWarningCaption {
            get {
                return ResourceManager.GetString("CannotRollbackFirstWarningCaption", resourceCulture);
            }
        }
        
        public static string CannotRollbackLatestWarningCaption {
            get {
                return ResourceManager.GetString("CannotRollbackLatestWarningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// CannotSendCaption and CannotSendEmailCaption below are distinct entries. The shorter key
        /// does not stand in for the longer one.
        /// </summary>
        public static string CannotSendCaption {
            get {
                return ResourceManager.GetString("CannotSendCaption", resourceCulture);
            }
        }
        
        public static string CannotSendEmailCaption {
            get {
                return ResourceManager.GetString("CannotSendEmailCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// CannotUpdateLocalServerCaption is separate from CannotDeleteLocalServerCaption above, so
        /// the delete and update refusals can carry different wording.
        /// </summary>
        public static string CannotUpdateLocalServerCaption {
            get {
                return ResourceManager.GetString("CannotUpdateLocalServerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Adding an entry means adding a property with this same getter shape and a resource entry
        /// under the identical key, since nothing here creates one from the other.
        /// </summary>
        public static string CannotUseExistingModelDatabaseCaption {
            get {
                return ResourceManager.GetString("CannotUseExistingModelDatabaseCaption", resourceCulture);
            }
        }
    }
}
