namespace TALLENEX.Shared.StruCad {
    using System;
    
    
    public partial class StruCadSystemStrings {
        
        /// <summary>
        ///   Looks up a localized string similar to Order Axis.
        /// </summary>
        public static string HoleArraysOrderAxisCaption {
            // Each getter does a fresh lookup on every read and nothing is cached here. A change
            // to resourceCulture therefore shows up on the next read of any property in this
            // class.
            get {
                // The literal must match the resource entry name exactly, because ResourceManager
                // keys are case-sensitive by default. If no entry of that name exists in the
                // requested culture, its parents or the neutral resources, GetString returns null
                // rather than throwing. Renaming the property does not rename the key, so the two
                // can drift apart without a build error.
                return ResourceManager.GetString("HoleArraysOrderAxisCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defines how to order the arrays, along the X or Y axis. Order is indicated in the drawing by the array label and ordering number of each array.
        /// </summary>
        public static string HoleArraysOrderAxisDescriptionCaption {
            get {
                // When resourceCulture is null, ResourceManager resolves against the current UI
                // culture of the calling thread. The same property can then return different text
                // on different threads.
                return ResourceManager.GetString("HoleArraysOrderAxisDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hole Parameters.
        /// </summary>
        public static string HoleBasicPropertiesCaption {
            get {
                // This key shares its English text, Hole Parameters, with HoleCreationFormCaption
                // and HolePropertiesFormCaption. Because each has its own key, a translation can
                // word them differently. Folding them into one key would force a single wording in
                // every language.
                return ResourceManager.GetString("HoleBasicPropertiesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hole.
        /// </summary>
        public static string HoleCaption {
            get {
                return ResourceManager.GetString("HoleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Centres in X.
        /// </summary>
        public static string HoleCentresInXCaption {
            get {
                return ResourceManager.GetString("HoleCentresInXCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The list of hole X ordinate spacings. For circular holes, this is the diameter if holes are evenly spaced.
        /// </summary>
        public static string HoleCentresInXDescriptionCaption {
            get {
                return ResourceManager.GetString("HoleCentresInXDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Centres in Y.
        /// </summary>
        public static string HoleCentresInYCaption {
            get {
                return ResourceManager.GetString("HoleCentresInYCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The list of hole Y ordinate spacings. Only used for slots.
        /// </summary>
        public static string HoleCentresInYDescriptionCaption {
            get {
                return ResourceManager.GetString("HoleCentresInYDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hole set clone.
        /// </summary>
        public static string HoleCloneCaption {
            get {
                return ResourceManager.GetString("HoleCloneCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hole Parameters.
        /// </summary>
        public static string HoleCreationFormCaption {
            get {
                // This key has the same English text as HoleBasicPropertiesCaption and
                // HolePropertiesFormCaption, but it is looked up on its own. Editing one entry
                // leaves the other two unchanged.
                return ResourceManager.GetString("HoleCreationFormCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hole depth from workpiece surface. Blank or zero indicates a through hole.
        /// </summary>
        public static string HoleDepthDescriptionCaption {
            get {
                return ResourceManager.GetString("HoleDepthDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diameter or length.
        /// </summary>
        public static string HoleDiameterCaption {
            get {
                return ResourceManager.GetString("HoleDiameterCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hole/Slot placement completed.
        /// </summary>
        public static string HoleDrillOkCaption {
            get {
                return ResourceManager.GetString("HoleDrillOkCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location.
        /// </summary>
        public static string HoleLocationCaption {
            get {
                return ResourceManager.GetString("HoleLocationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hole Parameters.
        /// </summary>
        public static string HolePropertiesFormCaption {
            get {
                // This key also reads Hole Parameters in English. It is kept as a separate entry
                // from the other two, so changing this resource affects only readers of this
                // property.
                return ResourceManager.GetString("HolePropertiesFormCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reference points along a part edge to mark the *first* hole.  Relates to the Hole Centres In X and Y arrays.
        /// </summary>
        public static string HoleReferencePointsCaption {
            get {
                return ResourceManager.GetString("HoleReferencePointsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Column.
        /// </summary>
        public static string HoleRemoveColumnCaption {
            get {
                return ResourceManager.GetString("HoleRemoveColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Row.
        /// </summary>
        public static string HoleRemoveRowCaption {
            get {
                return ResourceManager.GetString("HoleRemoveRowCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset Arrays.
        /// </summary>
        public static string HoleResetArraysCaption {
            get {
                return ResourceManager.GetString("HoleResetArraysCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restore Previous Hole Spacings.
        /// </summary>
        public static string HoleRestorePreviousArrayCaption {
            get {
                return ResourceManager.GetString("HoleRestorePreviousArrayCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotate Arrays.
        /// </summary>
        public static string HoleRotateArraysCaption {
            get {
                return ResourceManager.GetString("HoleRotateArraysCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Holes and Slots.
        /// </summary>
        public static string HolesAndSlotsCaption {
            get {
                return ResourceManager.GetString("HolesAndSlotsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        public static string HoleTypeCaption {
            get {
                return ResourceManager.GetString("HoleTypeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Circular, Slot, or TaprHole.
        /// </summary>
        public static string HoleTypeDescriptionCaption {
            get {
                return ResourceManager.GetString("HoleTypeDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hole Type Details.
        /// </summary>
        public static string HoleTypePropertiesCaption {
            get {
                return ResourceManager.GetString("HoleTypePropertiesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flip X Arrays.
        /// </summary>
        public static string HoleXFlipArraysInPieceCaption {
            get {
                return ResourceManager.GetString("HoleXFlipArraysInPieceCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flip Y Arrays.
        /// </summary>
        public static string HoleYFlipArraysInPieceCaption {
            get {
                return ResourceManager.GetString("HoleYFlipArraysInPieceCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hot Rolled.
        /// </summary>
        public static string HotRolledCaption {
            get {
                return ResourceManager.GetString("HotRolledCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hrs Rem.
        /// </summary>
        public static string HrsRemCaption {
            get {
                return ResourceManager.GetString("HrsRemCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hungarian.
        /// </summary>
        public static string HungarianCaption {
            get {
                return ResourceManager.GetString("HungarianCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Icons.
        /// </summary>
        public static string IconsCaption {
            get {
                return ResourceManager.GetString("IconsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID.
        /// </summary>
        public static string IDCaption {
            get {
                return ResourceManager.GetString("IDCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Industry Foundation Class (*.ifc) | *.ifc.
        /// </summary>
        public static string IFCDescription {
            get {
                // The text holds a label and a pattern separated by '|'. If it is assigned to a
                // file dialog's Filter, every translation has to keep the bar and an even number
                // of segments. An odd count makes the Filter setter throw ArgumentException.
                return ResourceManager.GetString("IFCDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IFC File.
        /// </summary>
        public static string IFCFileCaption {
            get {
                return ResourceManager.GetString("IFCFileCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IFC File in Zip (*.zip) | *.zip.
        /// </summary>
        public static string IFCFileZipCaption {
            get {
                // This is the same label|pattern shape as IFCDescription. A translator may change
                // the label before the bar but must keep the bar itself. The pattern after it
                // decides which files are listed, so it should stay as it is.
                return ResourceManager.GetString("IFCFileZipCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Bolts and Custom Parts.
        /// </summary>
        public static string IFCImportBoltsCaption {
            get {
                return ResourceManager.GetString("IFCImportBoltsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Industry Foundation Classes Import Export Add In.
        /// </summary>
        public static string IFCImportExportAddIn {
            get {
                return ResourceManager.GetString("IFCImportExportAddIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IFC AddIn.
        /// </summary>
        public static string IFCName {
            get {
                return ResourceManager.GetString("IFCName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IGES File.
        /// </summary>
        public static string IgesFileCaption {
            get {
                return ResourceManager.GetString("IgesFileCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ignore.
        /// </summary>
        public static string IgnoreCaption {
            get {
                return ResourceManager.GetString("IgnoreCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ignore For Procurement.
        /// </summary>
        public static string IgnoreForProcurementCaption {
            get {
                return ResourceManager.GetString("IgnoreForProcurementCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image can not greater than your drawing&apos;s X limit setting.
        /// </summary>
        public static string ImageCannotGreaterCaption {
            get {
                return ResourceManager.GetString("ImageCannotGreaterCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image.
        /// </summary>
        public static string ImageCaption {
            get {
                return ResourceManager.GetString("ImageCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image Files.
        /// </summary>
        public static string ImageFilesCaption {
            get {
                return ResourceManager.GetString("ImageFilesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image is invalid.
        /// </summary>
        public static string ImageInvalidCaption {
            get {
                return ResourceManager.GetString("ImageInvalidCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IModel File.
        /// </summary>
        public static string IModelFileCaption {
            get {
                return ResourceManager.GetString("IModelFileCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Imperial.
        /// </summary>
        public static string ImperialCaption {
            get {
                return ResourceManager.GetString("ImperialCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use Imperial (Feet/Inches) for model dimensions.
        /// </summary>
        public static string ImperialDescriptionCaption {
            get {
                return ResourceManager.GetString("ImperialDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Imperial.
        /// </summary>
        public static string IMPERIALParamValueCaption {
            get {
                return ResourceManager.GetString("IMPERIALParamValueCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Precision.
        /// </summary>
        public static string ImperialPrecisionCaption {
            get {
                return ResourceManager.GetString("ImperialPrecisionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Imperial Settings.
        /// </summary>
        public static string ImperialSettingsCaption {
            get {
                return ResourceManager.GetString("ImperialSettingsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unit of Measurement settings for Imperial.
        /// </summary>
        public static string ImperialSettingsDescriptionCaption {
            get {
                return ResourceManager.GetString("ImperialSettingsDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import.
        /// </summary>
        public static string ImportCaption {
            get {
                return ResourceManager.GetString("ImportCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Complete.
        /// </summary>
        public static string ImportCompleteCaption {
            get {
                return ResourceManager.GetString("ImportCompleteCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Contacts.
        /// </summary>
        public static string ImportContacts {
            get {
                return ResourceManager.GetString("ImportContacts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Doc Status.
        /// </summary>
        public static string ImportDocStsCaption {
            get {
                return ResourceManager.GetString("ImportDocStsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Doc Type.
        /// </summary>
        public static string ImportDocTypeCaption {
            get {
                return ResourceManager.GetString("ImportDocTypeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMPORTED.
        /// </summary>
        public static string ImportedCaption {
            get {
                return ResourceManager.GetString("ImportedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Annotations.
        /// </summary>
        public static string ImportingAnnotationsCaption {
            get {
                return ResourceManager.GetString("ImportingAnnotationsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importing Documents.
        /// </summary>
        public static string ImportingDocsCaption {
            get {
                return ResourceManager.GetString("ImportingDocsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importing Documents Please Wait.
        /// </summary>
        public static string ImportingDocsPlsWaitCaption {
            get {
                return ResourceManager.GetString("ImportingDocsPlsWaitCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Euas.
        /// </summary>
        public static string ImportingEuasCaption {
            get {
                return ResourceManager.GetString("ImportingEuasCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import File Attachments.
        /// </summary>
        public static string ImportingFileAttachmentsCaption {
            get {
                return ResourceManager.GetString("ImportingFileAttachmentsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IFC import file validating.
        /// </summary>
        public static string ImportingIFCFileCaption {
            get {
                return ResourceManager.GetString("ImportingIFCFileCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importing Mapping Data.
        /// </summary>
        public static string ImportingMappingDataCaption {
            get {
                return ResourceManager.GetString("ImportingMappingDataCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importing StruWalker Models.
        /// </summary>
        public static string ImportingStruWalkerCaption {
            get {
                return ResourceManager.GetString("ImportingStruWalkerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Listing Status.
        /// </summary>
        public static string ImportListingStatusCaption {
            get {
                return ResourceManager.GetString("ImportListingStatusCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import One Document.
        /// </summary>
        public static string ImportOneDocumentCaption {
            get {
                return ResourceManager.GetString("ImportOneDocumentCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Tran Reason.
        /// </summary>
        public static string ImportTranReasonCaption {
            get {
                return ResourceManager.GetString("ImportTranReasonCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Record and display messages as modelling and other processes are undertaken.  This facility can be toggled on/off at any time - messages will always be stored with any model. 
        ///Click on the Messages view button and then the Information button on the Message Centre toolbar for a message breakdown.
        ///Click on Reset Clashes after potential clash markups, to reset the viewing of clashes.  
        ///Click on Add Comment to begin a query - try creating a clash in order to generate a query.
        ///Double click on the query line in the message centre, to quickly traverse to the query point.
        ///Use the Select a topic dropdown to begin recording a new item.  Messages will then be recorded against this.
        ///.
        /// </summary>
        public static string IMPRECHelpCaption {
            get {
                // The returned text spans several lines. The line breaks come from the resource
                // entry itself, so each culture carries its own breaks, and a caller that wants
                // one line has to strip them.
                return ResourceManager.GetString("IMPRECHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to With Message Recording, you can record and display messages as modelling and other processes are undertaken.  This facility can be toggled on/off at any time - messages will always be stored with any model. 
        ///Click on the Messages view button and then the Information button on the Message Centre toolbar for a message breakdown.
        ///Click on Reset Clashes after potential clash markups, to reset the viewing of clashes.  
        ///Click on Add Comment to begin a query - try creating a clash in order to generate a query.
        ///Double click on the query line in the message centre, to quickly traverse to the query poin [rest of string was truncated]&quot;;.
        /// </summary>
        public static string IMPRECParamCaption {
            get {
                // This entry is independent of IMPRECHelpCaption, even though much of its wording
                // is the same. Editing one resource does not update the other.
                return ResourceManager.GetString("IMPRECParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In 2D.
        /// </summary>
        public static string In2DCaption {
            get {
                return ResourceManager.GetString("In2DCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In 3D Interactive.
        /// </summary>
        public static string In3DInteractiveCaption {
            get {
                return ResourceManager.GetString("In3DInteractiveCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In 3D Wireframe.
        /// </summary>
        public static string In3DWireframeCaption {
            get {
                return ResourceManager.GetString("In3DWireframeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inches.
        /// </summary>
        public static string InchesCaption {
            get {
                return ResourceManager.GetString("InchesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inches.
        /// </summary>
        public static string INCHESParamValueCaption {
            get {
                return ResourceManager.GetString("INCHESParamValueCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inclined.
        /// </summary>
        public static string InclinedCaption {
            get {
                return ResourceManager.GetString("InclinedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only list the combinations of sizes found in the model.  Uncheck this to list all possible combinations.
        /// </summary>
        public static string IncludeAllWeldSizesCaption {
            get {
                return ResourceManager.GetString("IncludeAllWeldSizesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Included Profiles.
        /// </summary>
        public static string IncludedProfilesCaption {
            get {
                return ResourceManager.GetString("IncludedProfilesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incomplete address. Company name missing, would you like to continue? 
        ///Please note: If using a provider that requires job page header of &apos;Company Name&apos;, your design may not print.  Please select NO and correct.
        ///.
        /// </summary>
        public static string IncompleteAddressNameWarningCaption {
            // The text contains line breaks and ends with a line holding only a period. A caller
            // that builds a prompt from it gets exactly these characters and nothing is trimmed
            // here.
            get {
                return ResourceManager.GetString("IncompleteAddressNameWarningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incomplete address. Postcode missing, would you like to continue? 
        ///Please note: If using a provider that requires Postcode, your design may not print.  Please select NO and correct.
        ///.
        /// </summary>
        public static string IncompleteAddressPostcodeWarningCaption {
            get {
                return ResourceManager.GetString("IncompleteAddressPostcodeWarningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incomplete weld.
        /// </summary>
        public static string IncompleteWeldCaption {
            get {
                return ResourceManager.GetString("IncompleteWeldCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inconsistent Part Labels Were Found In Part Labels.
        /// </summary>
        public static string InconsistentPartLabelPluralCaption {
            get {
                return ResourceManager.GetString("InconsistentPartLabelPluralCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inconsistent Part Label Was Found In Part Labels.
        /// </summary>
        public static string InconsistentPartLabelSingularCaption {
            get {
                return ResourceManager.GetString("InconsistentPartLabelSingularCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {1} Inconsistent Part Label(s) Were Found In {0}.
        /// </summary>
        public static string InconsistentPartLabelTemplateCaption {
            get {
                // This is a composite format string with the count placeholder {1} placed before
                // {0}. A caller passes the container as argument 0 and the count as argument 1.
                // For example, String.Format(text, "Sheet A", 3) yields "3 Inconsistent Part
                // Label(s) Were Found In Sheet A". A translation may move the placeholders but
                // must not add an index above {1}, or String.Format throws FormatException.
                return ResourceManager.GetString("InconsistentPartLabelTemplateCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Some Parts Are Inconsistent.
        /// </summary>
        public static string InconsistentPartsBriefCaption {
            get {
                return ResourceManager.GetString("InconsistentPartsBriefCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Some parts have been found to be inconsistent in your model.  Inconsistent labels will only be studied if they are contained inside a weld.
        ///.
        /// </summary>
        public static string InconsistentPartsCaption {
            get {
                return ResourceManager.GetString("InconsistentPartsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Some Welds Are Inconsistent.
        /// </summary>
        public static string InconsistentWeldingBriefCaption {
            get {
                return ResourceManager.GetString("InconsistentWeldingBriefCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Some welds have been found to be inconsistent in your model.  Small welds may not have been studied due to the size of the weld.  Please also note Assembly Welds cannot be manipulated for this self-consistency process.
        ///.
        /// </summary>
        public static string InconsistentWeldingCaption {
            get {
                return ResourceManager.GetString("InconsistentWeldingCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inconsistent Weld Labels Were Found In Weld Labels.
        /// </summary>
        public static string InconsistentWeldLabelPluralCaption {
            get {
                return ResourceManager.GetString("InconsistentWeldLabelPluralCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inconsistent Weld Label Was Found In Weld Labels.
        /// </summary>
        public static string InconsistentWeldLabelSingularCaption {
            get {
                return ResourceManager.GetString("InconsistentWeldLabelSingularCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {1} Inconsistent Weld Label(s) Were Found In {0}.
        /// </summary>
        public static string InconsistentWeldLabelTemplateCaption {
            get {
                // This format string has the same layout as InconsistentPartLabelTemplateCaption:
                // {0} is the container and {1} is the count. For example, with arguments ("Weld
                // Labels", 2) the result starts with "2 Inconsistent Weld Label(s)". Swapping the
                // arguments at a call site still formats without error but puts the count where
                // the container belongs.
                return ResourceManager.GetString("InconsistentWeldLabelTemplateCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The model database is incorrect version. Please use specified version of StruCAD to create file&apos;s PDF file.
        /// </summary>
        public static string IncorrectModelDatabaseVersionCaption {
            get {
                return ResourceManager.GetString("IncorrectModelDatabaseVersionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Index.
        /// </summary>
        public static string IndexCaption {
            get {
                return ResourceManager.GetString("IndexCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reveal the existence of joining welds on the additional sides of the top flange or web.
        ///The joining welds revealed within the additional side(s) option are indicated either side of the depth &quot;drop&quot;.  
        ///When displaying and printing the design, extra information will need to be added to indicate where stiffeners are needed, if any. Detailers can choose extra &apos;Additional Side(s)&apos; information from the RFI list, to forward on to the Contractor.
        ///.
        /// </summary>
        public static string IndicateAdditionalSidesCaption {
            get {
                return ResourceManager.GetString("IndicateAdditionalSidesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indonesian.
        /// </summary>
        public static string IndonesianCaption {
            get {
                return ResourceManager.GetString("IndonesianCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Information.
        /// </summary>
        public static string InformationCaption {
            get {
                return ResourceManager.GetString("InformationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initial Account Shutdown.
        /// </summary>
        public static string InitialAccountShutdownCaption {
            get {
                return ResourceManager.GetString("InitialAccountShutdownCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initialising.
        /// </summary>
        public static string InitialisingCaption {
            get {
                return ResourceManager.GetString("InitialisingCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initialize Emailing.
        /// </summary>
        public static string InitializeEmailCaption {
            get {
                return ResourceManager.GetString("InitializeEmailCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initial User Setup.
        /// </summary>
        public static string InitialUserSetupCaption {
            get {
                return ResourceManager.GetString("InitialUserSetupCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inserted.
        /// </summary>
        public static string InsertedCaption {
            get {
                return ResourceManager.GetString("InsertedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert Failed Referential Check.
        /// </summary>
        public static string InsertFailedReferentialCheckError {
            get {
                return ResourceManager.GetString("InsertFailedReferentialCheckError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inserting Drawing.
        /// </summary>
        public static string InsertingDrawingCaption {
            get {
                return ResourceManager.GetString("InsertingDrawingCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inside.
        /// </summary>
        public static string INSIDEParamValueCaption {
            get {
                return ResourceManager.GetString("INSIDEParamValueCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insight File.
        /// </summary>
        public static string InsrtFilesCaption {
            get {
                return ResourceManager.GetString("InsrtFilesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Looking For Database Instances.
        /// </summary>
        public static string InstallLookingForDatabaseInstancesCaption {
            get {
                return ResourceManager.GetString("InstallLookingForDatabaseInstancesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Install New Model Manager Instance.
        /// </summary>
        public static string InstallNewModelManagerInstanceCaption {
            get {
                return ResourceManager.GetString("InstallNewModelManagerInstanceCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Install New StruCAD V16 Instance.
        /// </summary>
        public static string InstallNewStruCADV16InstanceCaption {
            get {
                return ResourceManager.GetString("InstallNewStruCADV16InstanceCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Install Update.
        /// </summary>
        public static string InstallUpdateCaption {
            get {
                return ResourceManager.GetString("InstallUpdateCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to INSTANCE.
        /// </summary>
        public static string InstanceCapsCaption {
            get {
                return ResourceManager.GetString("InstanceCapsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Instance name.
        /// </summary>
        public static string InstanceNameCaption {
            get {
                return ResourceManager.GetString("InstanceNameCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Integer.
        /// </summary>
        public static string IntegerCaption {
            get {
                return ResourceManager.GetString("IntegerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Integration Platform.
        /// </summary>
        public static string IntegrationPlatformCaption {
            get {
                return ResourceManager.GetString("IntegrationPlatformCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Interactive Tools.
        /// </summary>
        public static string InteractiveToolCaption {
            get {
                return ResourceManager.GetString("InteractiveToolCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Internet.
        /// </summary>
        public static string InternetCaption {
            get {
                return ResourceManager.GetString("InternetCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Doc Category.
        /// </summary>
        public static string InvalidDocCategoryCaption {
            get {
                return ResourceManager.GetString("InvalidDocCategoryCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Documents.
        /// </summary>
        public static string InvalidDocumentsCaption {
            get {
                return ResourceManager.GetString("InvalidDocumentsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid DPI Setting.
        /// </summary>
        public static string InvalidDPISettingCaption {
            get {
                return ResourceManager.GetString("InvalidDPISettingCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Install Mode.
        /// </summary>
        public static string InvalidInstallModeCaption {
            get {
                return ResourceManager.GetString("InvalidInstallModeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Instance Name.
        /// </summary>
        public static string InvalidInstanceNameCaption {
            get {
                return ResourceManager.GetString("InvalidInstanceNameCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid MBS XML File.
        /// </summary>
        public static string InvalidMBSXMLFileCaption {
            get {
                return ResourceManager.GetString("InvalidMBSXMLFileCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid MBS XML File Version.
        /// </summary>
        public static string InvalidMBSXMLFileVersionCaption {
            get {
                return ResourceManager.GetString("InvalidMBSXMLFileVersionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Name.
        /// </summary>
        public static string InvalidNameCaption {
            get {
                return ResourceManager.GetString("InvalidNameCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Permission.
        /// </summary>
        public static string InvalidPermissionCaption {
            get {
                return ResourceManager.GetString("InvalidPermissionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Revision.
        /// </summary>
        public static string InvalidRevisionCaption {
            get {
                return ResourceManager.GetString("InvalidRevisionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Server Version.
        /// </summary>
        public static string InvalidServerVersionMessage {
            get {
                return ResourceManager.GetString("InvalidServerVersionMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value &apos;{0}&apos; for property &apos;Cols_to_exclude&apos; is not valid. Do not include &apos;Index&apos;, &apos;Label&apos;, or &apos;Heavy Piece Label&apos; - these values are added automatically. Value &apos;*&apos; is also not allowed.
        /// </summary>
        public static string InvalidUseofCols_to_exclude {
            get {
                // The text is a format string with a single {0} for the rejected value. Any brace
                // that belongs in the message itself has to be doubled as {{ or }}, or
                // String.Format throws FormatException. The apostrophes around {0} are plain
                // characters here and need no escaping.
                return ResourceManager.GetString("InvalidUseofCols_to_exclude", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value &apos;{0}&apos; for property &apos;Cols_to_include&apos; is not valid. Do not include &apos;Index&apos;, &apos;Label&apos;, or &apos;Heavy Piece Label&apos; - these values are added automatically.
        /// </summary>
        public static string InvalidUseofCols_to_include {
            get {
                // This message takes one argument in {0}, as InvalidUseofCols_to_exclude does.
                // Unlike that message, it does not mention '*'. The two entries are worded
                // independently, so a change to one is not carried over to the other.
                return ResourceManager.GetString("InvalidUseofCols_to_include", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Value.
        /// </summary>
        public static string InvalidValueCaption {
            get {
                return ResourceManager.GetString("InvalidValueCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Version.
        /// </summary>
        public static string InvalidVersionCaption {
            get {
                return ResourceManager.GetString("InvalidVersionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inverted StruCAD Colours.
        /// </summary>
        public static string InvertedStruCadColoursCaption {
            get {
                return ResourceManager.GetString("InvertedStruCadColoursCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (*.csv) |*.csv.
        /// </summary>
        public static string IPCSVFileSelection {
            get {
                // The text starts straight with the pattern in parentheses before the bar, so no
                // separate label part leads the entry. Treated as a filter, it is still one
                // label|pattern pair, and translations have to keep exactly one bar.
                return ResourceManager.GetString("IPCSVFileSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Interoperability Manager.
        /// </summary>
        public static string IPDataManagerCaption {
            get {
                return ResourceManager.GetString("IPDataManagerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Interoperability Manager maps and templates match.
        /// </summary>
        public static string IPDataManagerEmptyString {
            get {
                return ResourceManager.GetString("IPDataManagerEmptyString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StruAssist IPC Export.
        /// </summary>
        public static string IPDataManagerFileExportName {
            get {
                return ResourceManager.GetString("IPDataManagerFileExportName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IPC (*.ipc)|*.ipc.
        /// </summary>
        public static string IPDataManagerFileExportType {
            get {
                // This entry holds a single label|pattern pair with no spaces around the bar. The
                // part after the bar is matched against file names, so it should stay the same in
                // every culture.
                return ResourceManager.GetString("IPDataManagerFileExportType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global Option.
        /// </summary>
        public static string IPDataManagerGlobalCaption {
            get {
                return ResourceManager.GetString("IPDataManagerGlobalCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mapping Error.
        /// </summary>
        public static string IPDataManagerMappingErrorCaption {
            get {
                return ResourceManager.GetString("IPDataManagerMappingErrorCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Xml FIle (*.xml)|*.xml.
        /// </summary>
        public static string IPXMLFileSelection {
            get {
                // This is the same single-pair shape as IPDataManagerFileExportType. Adding
                // another filter means appending "|label|pattern" so the segment count stays even.
                return ResourceManager.GetString("IPXMLFileSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Approved.
        /// </summary>
        public static string IsApprovedCaption {
            get {
                return ResourceManager.GetString("IsApprovedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Bevelled.
        /// </summary>
        public static string IsBevelledCaption {
            get {
                return ResourceManager.GetString("IsBevelledCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Clash.
        /// </summary>
        public static string IsClashCaption {
            get {
                return ResourceManager.GetString("IsClashCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Cold Rolled.
        /// </summary>
        public static string IsColdRolledCaption {
            get {
                return ResourceManager.GetString("IsColdRolledCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Completed.
        /// </summary>
        public static string IsCompletedCaption {
            get {
                return ResourceManager.GetString("IsCompletedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Compound.
        /// </summary>
        public static string IsCompoundCaption {
            get {
                return ResourceManager.GetString("IsCompoundCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Double Weld.
        /// </summary>
        public static string IsDoubleWeldCaption {
            get {
                return ResourceManager.GetString("IsDoubleWeldCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Dummy.
        /// </summary>
        public static string IsDummyCaption {
            get {
                return ResourceManager.GetString("IsDummyCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Flat.
        /// </summary>
        public static string IsFlatCaption {
            get {
                return ResourceManager.GetString("IsFlatCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Haunch.
        /// </summary>
        public static string IsHaunchCaption {
            get {
                return ResourceManager.GetString("IsHaunchCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Macro.
        /// </summary>
        public static string IsMacroCaption {
            get {
                return ResourceManager.GetString("IsMacroCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Not Latest Version.
        /// </summary>
        public static string IsNotLatestVersionCaption {
            get {
                return ResourceManager.GetString("IsNotLatestVersionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Plate.
        /// </summary>
        public static string IsPlateCaption {
            get {
                return ResourceManager.GetString("IsPlateCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Reviewed.
        /// </summary>
        public static string IsReviewedCaption {
            get {
                return ResourceManager.GetString("IsReviewedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Selection.
        /// </summary>
        public static string IsSelectionCaption {
            get {
                return ResourceManager.GetString("IsSelectionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Shop Weld.
        /// </summary>
        public static string IsShopWeldCaption {
            get {
                return ResourceManager.GetString("IsShopWeldCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Single Selection.
        /// </summary>
        public static string IsSingleSelectionCaption {
            get {
                return ResourceManager.GetString("IsSingleSelectionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Snap.
        /// </summary>
        public static string IsSnapCaption {
            get {
                return ResourceManager.GetString("IsSnapCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Issue.
        /// </summary>
        public static string IssueCaption {
            get {
                return ResourceManager.GetString("IssueCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Issued.
        /// </summary>
        public static string IssuedCaption {
            get {
                return ResourceManager.GetString("IssuedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Issue Files.
        /// </summary>
        public static string IssueFilesCaption {
            get {
                return ResourceManager.GetString("IssueFilesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This configures the model if you are issuing for FABRICATION or CONSTRUCTION.
        /// </summary>
        public static string IssueModeDescriptionCaption {
            get {
                return ResourceManager.GetString("IssueModeDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Issue Type.
        /// </summary>
        public static string IssueModelCategoryCaption {
            get {
                return ResourceManager.GetString("IssueModelCategoryCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Issue Number.
        /// </summary>
        public static string IssueNumberCaption {
            get {
                return ResourceManager.GetString("IssueNumberCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Issuing Header.
        /// </summary>
        public static string IssuingHeaderCaption {
            get {
                return ResourceManager.GetString("IssuingHeaderCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Undo.
        /// </summary>
        public static string IsUndoCaption {
            get {
                return ResourceManager.GetString("IsUndoCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is User.
        /// </summary>
        public static string IsUserCaption {
            get {
                return ResourceManager.GetString("IsUserCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Italian.
        /// </summary>
        public static string ItalianCaption {
            get {
                return ResourceManager.GetString("ItalianCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Italian.
        /// </summary>
        public static string ITALIANParamValueCaption {
            get {
                // This key has the same English text as ItalianCaption under a different key.
                // Either entry can be translated or changed alone, and readers of one property
                // never see edits made to the other.
                return ResourceManager.GetString("ITALIANParamValueCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item.
        /// </summary>
        public static string ItemCaption {
            get {
                return ResourceManager.GetString("ItemCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item deleted.
        /// </summary>
        public static string ItemDeletedCaption {
            get {
                return ResourceManager.GetString("ItemDeletedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item has been updated, please try revision first.
        /// </summary>
        public static string ItemhasbeenUpdated {
            get {
                return ResourceManager.GetString("ItemhasbeenUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item no longer exists.
        /// </summary>
        public static string ItemNoLongerExistsCaption {
            get {
                return ResourceManager.GetString("ItemNoLongerExistsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Items.
        /// </summary>
        public static string ItemsCaption {
            get {
                return ResourceManager.GetString("ItemsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Japanese.
        /// </summary>
        public static string JapaneseCaption {
            get {
                return ResourceManager.GetString("JapaneseCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to J-Groove.
        /// </summary>
        public static string JGrooveCaption {
            get {
                return ResourceManager.GetString("JGrooveCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job ID.
        /// </summary>
        public static string JobCaption {
            get {
                return ResourceManager.GetString("JobCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job Title.
        /// </summary>
        public static string JobTitleCaption {
            get {
                return ResourceManager.GetString("JobTitleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more of these welds does not have distinct main and secondary parts. Would you like to continue with the comparison? 
        ///Please note: If using a provider that requires the first part in the database to be the primary part of the leg specified then your design may not print.  Please select No and correct.
        ///.
        /// </summary>
        public static string JoiningWeldHasSameMainAndSecondaryPartCaption {
            get {
                return ResourceManager.GetString("JoiningWeldHasSameMainAndSecondaryPartCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Joint.
        /// </summary>
        public static string JointCaption {
            get {
                return ResourceManager.GetString("JointCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Joint Number.
        /// </summary>
        public static string JointNumberCaption {
            get {
                return ResourceManager.GetString("JointNumberCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Key.
        /// </summary>
        public static string KeyCaption {
            get {
                return ResourceManager.GetString("KeyCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Key Frame.
        /// </summary>
        public static string KeyFrameCaption {
            get {
                return ResourceManager.GetString("KeyFrameCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keyword.
        /// </summary>
        public static string KeywordCaption {
            get {
                return ResourceManager.GetString("KeywordCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to kg.
        /// </summary>
        public static string KilogramsCaption {
            get {
                return ResourceManager.GetString("KilogramsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use Kilograms for model units.
        /// </summary>
        public static string KilogramsDescriptionCaption {
            get {
                return ResourceManager.GetString("KilogramsDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kind.
        /// </summary>
        public static string KindCaption {
            get {
                return ResourceManager.GetString("KindCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to KO.
        /// </summary>
        public static string KOCaption {
            get {
                return ResourceManager.GetString("KOCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Korean.
        /// </summary>
        public static string KoreanCaption {
            get {
                return ResourceManager.GetString("KoreanCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Label By Attribute.
        /// </summary>
        public static string LabelByAttributeLegendTitle {
            get {
                return ResourceManager.GetString("LabelByAttributeLegendTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Label Font.
        /// </summary>
        public static string LABELFONTParamCaption {
            get {
                return ResourceManager.GetString("LABELFONTParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Landscape.
        /// </summary>
        public static string LandscapeCaption {
            get {
                return ResourceManager.GetString("LandscapeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Language.
        /// </summary>
        public static string LanguageCaption {
            get {
                return ResourceManager.GetString("LanguageCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Language.
        /// </summary>
        public static string LANGUAGEParamCaption {
            get {
                return ResourceManager.GetString("LANGUAGEParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Name.
        /// </summary>
        public static string LastNameCaption {
            get {
                return ResourceManager.GetString("LastNameCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Revision.
        /// </summary>
        public static string LastRevisionCaption {
            get {
                return ResourceManager.GetString("LastRevisionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Latest Set For One Revision.
        /// </summary>
        public static string LatestSetforOneRevisionCaption {
            get {
                return ResourceManager.GetString("LatestSetforOneRevisionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Latest Version.
        /// </summary>
        public static string LatestVersionCaption {
            get {
                return ResourceManager.GetString("LatestVersionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Latvian.
        /// </summary>
        public static string LatvianCaption {
            get {
                return ResourceManager.GetString("LatvianCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layer.
        /// </summary>
        public static string LayerCaption {
            get {
                return ResourceManager.GetString("LayerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layer Colour.
        /// </summary>
        public static string LayerColourCaption {
            get {
                return ResourceManager.GetString("LayerColourCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layer Name.
        /// </summary>
        public static string LayerNameCaption {
            get {
                return ResourceManager.GetString("LayerNameCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layers.
        /// </summary>
        public static string LayersCaption {
            get {
                return ResourceManager.GetString("LayersCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layout.
        /// </summary>
        public static string LayoutCaption {
            get {
                return ResourceManager.GetString("LayoutCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layout And Marking Options.
        /// </summary>
        public static string LayoutMarkingOptionsGroupCaption {
            get {
                return ResourceManager.GetString("LayoutMarkingOptionsGroupCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layout And Marking Options.
        /// </summary>
        public static string LayoutMarkingOptionsGroupDescriptionCaption {
            get {
                return ResourceManager.GetString("LayoutMarkingOptionsGroupDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layout And Profile Marking.
        /// </summary>
        public static string LayoutMarkingProfileMarkingGroupCaption {
            get {
                return ResourceManager.GetString("LayoutMarkingProfileMarkingGroupCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use Scribe Mark Block.
        /// </summary>
        public static string LayoutScribeMarkBlockCaption {
            get {
                return ResourceManager.GetString("LayoutScribeMarkBlockCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use Standard Imperial Text.
        /// </summary>
        public static string LayoutSIForTextCaption {
            get {
                return ResourceManager.GetString("LayoutSIForTextCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use Text Mark Block.
        /// </summary>
        public static string LayoutTextMarkBlockCaption {
            get {
                return ResourceManager.GetString("LayoutTextMarkBlockCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Leave AssemblyWelding.
        /// </summary>
        public static string LeaveAssemblyWeldingCaption {
            get {
                return ResourceManager.GetString("LeaveAssemblyWeldingCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Leave Comparison Mode.
        /// </summary>
        public static string LeaveComparisonModeCaption {
            get {
                return ResourceManager.GetString("LeaveComparisonModeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Left.
        /// </summary>
        public static string LeftCaption {
            get {
                return ResourceManager.GetString("LeftCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Left Edge.
        /// </summary>
        public static string LeftEdgeCaption {
            get {
                return ResourceManager.GetString("LeftEdgeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Left.
        /// </summary>
        public static string LEFTParamValueCaption {
            get {
                // This key reads Left like LeftCaption but is kept separate. Text shown for a
                // parameter value can therefore differ from the general caption in a given
                // culture.
                return ResourceManager.GetString("LEFTParamValueCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Left Threaded.
        /// </summary>
        public static string LeftThreadedCaption {
            get {
                return ResourceManager.GetString("LeftThreadedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Leg.
        /// </summary>
        public static string LegCaption {
            get {
                return ResourceManager.GetString("LegCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checked In.
        /// </summary>
        public static string LegendCheckedInCaption {
            get {
                return ResourceManager.GetString("LegendCheckedInCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connected.
        /// </summary>
        public static string LegendConnected {
            // Here the key has no Caption suffix, while LegendCheckedInCaption next to it does.
            // Suffixes vary across this class, but in every getter the key equals the property
            // name. A search for a resource should therefore use the exact property name.
            get {
                return ResourceManager.GetString("LegendConnected", resourceCulture);
            }
        }
    }
}
