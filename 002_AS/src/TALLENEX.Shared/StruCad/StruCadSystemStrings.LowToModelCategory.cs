namespace TALLENEX.Shared.StruCad {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class StruCadSystemStrings {
        
        /// <summary>
        ///   Looks up a localized string similar to Low.
        /// </summary>
        public static string LowCaption {
            // Nothing is cached here. Every read asks the ResourceManager again, so a caption read
            // after resourceCulture or the thread's UI culture changes reflects the new culture. A
            // caption stored by a caller keeps the language it was read in.
            get {
                // The key must match the resource entry name exactly, character for character;
                // renaming this property leaves the key unchanged, and changing the key without
                // changing the resource entry makes the lookup miss. When no entry has this name,
                // GetString returns null instead of throwing, so callers that concatenate or
                // measure the caption must allow for null.
                return ResourceManager.GetString("LowCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Machine.
        /// </summary>
        public static string MachineCaption {
            get {
                // When resourceCulture is null, the lookup uses the current thread's UI culture.
                // It falls back through parent cultures to the neutral resources, so a culture
                // without this entry gets the neutral text shown in the summary.
                return ResourceManager.GetString("MachineCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Machine ID.
        /// </summary>
        public static string MachineIDCaption {
            get {
                return ResourceManager.GetString("MachineIDCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more references are missing data required by the marking equipment interface.
        /// </summary>
        public static string MachineMissingDataCaption {
            get {
                // This is a full sentence rather than a short label. Any control showing it needs
                // room for wrapping in longer translations.
                return ResourceManager.GetString("MachineMissingDataCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum Cut Angle.
        /// </summary>
        public static string MachineMitreCutMaxAngleCaption {
            get {
                return ResourceManager.GetString("MachineMitreCutMaxAngleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum Cut Angle.
        /// </summary>
        public static string MachineMitreCutMinAngleCaption {
            get {
                return ResourceManager.GetString("MachineMitreCutMinAngleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Machine Name.
        /// </summary>
        public static string MachineNameCaption {
            get {
                return ResourceManager.GetString("MachineNameCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Macro.
        /// </summary>
        public static string MacroCaption {
            get {
                return ResourceManager.GetString("MacroCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Macro Name.
        /// </summary>
        public static string MacroNameCaption {
            get {
                return ResourceManager.GetString("MacroNameCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Macro Options.
        /// </summary>
        public static string MacroOptionsCaption {
            get {
                return ResourceManager.GetString("MacroOptionsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Macro Type.
        /// </summary>
        public static string MacroTypeCaption {
            get {
                return ResourceManager.GetString("MacroTypeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Part And Secondary Part.
        /// </summary>
        public static string MainPartAndSecondaryPartCaption {
            get {
                return ResourceManager.GetString("MainPartAndSecondaryPartCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Malformed weld parameters are missing: [{0}].
        /// </summary>
        public static string MalformedWeldParametersCaption {
            get {
                // The returned text holds a single "{0}" placeholder for the list of missing weld
                // parameters. Callers must format it with one argument. Translations have to keep
                // that placeholder, or the formatted message drops the list or fails to format.
                return ResourceManager.GetString("MalformedWeldParametersCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maltese.
        /// </summary>
        public static string MalteseCaption {
            get {
                return ResourceManager.GetString("MalteseCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage Share Users.
        /// </summary>
        public static string ManageShareUsersCaption {
            get {
                return ResourceManager.GetString("ManageShareUsersCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Map.
        /// </summary>
        public static string MapCaption {
            get {
                return ResourceManager.GetString("MapCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Map Column....
        /// </summary>
        public static string MapColumnImport {
            get {
                // The trailing dots are part of the resource text. Callers should not add their
                // own ellipsis.
                return ResourceManager.GetString("MapColumnImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mapping Description.
        /// </summary>
        public static string MappingDescriptionCaption {
            get {
                return ResourceManager.GetString("MappingDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mapping Document Category.
        /// </summary>
        public static string MappingDocumentCategoryCaption {
            get {
                return ResourceManager.GetString("MappingDocumentCategoryCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mapping Document Status.
        /// </summary>
        public static string MappingDocumentStatusCaption {
            get {
                return ResourceManager.GetString("MappingDocumentStatusCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mapping Document Type.
        /// </summary>
        public static string MappingDocumentTypeCaption {
            get {
                return ResourceManager.GetString("MappingDocumentTypeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mapping File Created Date.
        /// </summary>
        public static string MappingFileCreatedDateCaption {
            get {
                return ResourceManager.GetString("MappingFileCreatedDateCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mapping File Imported OK.
        /// </summary>
        public static string MappingFileImportedOKCaption {
            get {
                return ResourceManager.GetString("MappingFileImportedOKCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mapping File Name.
        /// </summary>
        public static string MappingFileNameCaption {
            get {
                return ResourceManager.GetString("MappingFileNameCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mapping File Size.
        /// </summary>
        public static string MappingFileSizeCaption {
            get {
                return ResourceManager.GetString("MappingFileSizeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mapping File Updated Date.
        /// </summary>
        public static string MappingFileUpdatedDateCaption {
            get {
                return ResourceManager.GetString("MappingFileUpdatedDateCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mapping Name.
        /// </summary>
        public static string MappingNameCaption {
            get {
                return ResourceManager.GetString("MappingNameCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mapping Owner.
        /// </summary>
        public static string MappingOwnerCaption {
            get {
                return ResourceManager.GetString("MappingOwnerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mapping Revision.
        /// </summary>
        public static string MappingRevisionCaption {
            get {
                return ResourceManager.GetString("MappingRevisionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Margin Dimensions.
        /// </summary>
        public static string MarginDimensionsCaption {
            get {
                return ResourceManager.GetString("MarginDimensionsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Moderate.
        /// </summary>
        public static string MarginModerateCaption {
            get {
                return ResourceManager.GetString("MarginModerateCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Narrow.
        /// </summary>
        public static string MarginNarrowCaption {
            get {
                return ResourceManager.GetString("MarginNarrowCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Normal.
        /// </summary>
        public static string MarginNormalCaption {
            get {
                return ResourceManager.GetString("MarginNormalCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wide.
        /// </summary>
        public static string MarginWideCaption {
            get {
                return ResourceManager.GetString("MarginWideCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mark.
        /// </summary>
        public static string MarkCaption {
            get {
                return ResourceManager.GetString("MarkCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mark Categories.
        /// </summary>
        public static string MarkCategoriesCaption {
            get {
                return ResourceManager.GetString("MarkCategoriesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mark Category.
        /// </summary>
        public static string MarkCategoryCaption {
            get {
                return ResourceManager.GetString("MarkCategoryCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MARKDIGITS Help Command.
        /// </summary>
        public static string MARKDIGITSHelpCaption {
            get {
                return ResourceManager.GetString("MARKDIGITSHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MARKDIGITS Parameter.
        /// </summary>
        public static string MARKDIGITSParamCaption {
            get {
                return ResourceManager.GetString("MARKDIGITSParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MARKFONT Parameter.
        /// </summary>
        public static string MARKFONTParamCaption {
            get {
                return ResourceManager.GetString("MARKFONTParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Marking out of date.
        /// </summary>
        public static string MarkingOutOfDateCaption {
            get {
                return ResourceManager.GetString("MarkingOutOfDateCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Marking Tail Information.
        /// </summary>
        public static string MarkingTailInformationGroupCaption {
            get {
                return ResourceManager.GetString("MarkingTailInformationGroupCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Information to be appended to mark in marking equipment file.
        /// </summary>
        public static string MarkingTailInformationGroupDescriptionCaption {
            get {
                return ResourceManager.GetString("MarkingTailInformationGroupDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Marking Tolerances.
        /// </summary>
        public static string MarkingTolerancesGroupCaption {
            get {
                return ResourceManager.GetString("MarkingTolerancesGroupCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings controlling marking tolerance calculations.
        /// </summary>
        public static string MarkingTolerancesGroupDescriptionCaption {
            get {
                return ResourceManager.GetString("MarkingTolerancesGroupDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mark Main And Secondary Parts.
        /// </summary>
        public static string MarkMainAndSecondaryPartsCaption {
            get {
                return ResourceManager.GetString("MarkMainAndSecondaryPartsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mark Main And Secondary Parts with Full Traceability.
        /// </summary>
        public static string MarkMainAndSecondaryPartsFullTraceabilityCaption {
            get {
                return ResourceManager.GetString("MarkMainAndSecondaryPartsFullTraceabilityCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mark Main Parts.
        /// </summary>
        public static string MarkMainPartsCaption {
            get {
                return ResourceManager.GetString("MarkMainPartsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mark Main Parts with Full Traceability.
        /// </summary>
        public static string MarkMainPartsFullTraceabilityCaption {
            get {
                return ResourceManager.GetString("MarkMainPartsFullTraceabilityCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mark Required.
        /// </summary>
        public static string MarkRequiredCaption {
            get {
                return ResourceManager.GetString("MarkRequiredCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The member marks require that at least 2 characters from the baseplate mark number are reserved for member identification. If this is not true then there may be marking issues with the marking list. Please fix the mark or remove the buried member and refresh the model.
        /// </summary>
        public static string MarksBlindMiddleCaption {
            get {
                // This entry has the same neutral text as MarksUBacksideCaption, but it is stored
                // under its own key. The two can be translated differently, and editing one
                // resource entry does not change the other.
                return ResourceManager.GetString("MarksBlindMiddleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Marks for selected documents.
        /// </summary>
        public static string MarksSelectedDocumentCaption {
            get {
                return ResourceManager.GetString("MarksSelectedDocumentCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The member marks require that at least 2 characters from the baseplate mark number are reserved for member identification. If this is not true then there may be marking issues with the marking list. Please fix the mark or remove the buried member and refresh the model.
        /// </summary>
        public static string MarksUBacksideCaption {
            get {
                // This shares its neutral wording with MarksBlindMiddleCaption, but it is looked
                // up by its own key. Code that needs this exact message must read this property
                // and not the other one.
                return ResourceManager.GetString("MarksUBacksideCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mark Up.
        /// </summary>
        public static string MarkUpCaption {
            get {
                return ResourceManager.GetString("MarkUpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Master Sections.
        /// </summary>
        public static string MasterSectionsCaption {
            get {
                return ResourceManager.GetString("MasterSectionsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Matches.
        /// </summary>
        public static string MatchesCaption {
            get {
                return ResourceManager.GetString("MatchesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Material Blend.
        /// </summary>
        public static string MaterialBlendCaption {
            get {
                return ResourceManager.GetString("MaterialBlendCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Blend value that controls a linear mix of the material&apos;s diffuse color and texture.
        /// </summary>
        public static string MaterialBlendDescriptionCaption {
            get {
                // The apostrophe in the returned text is a literal character. The "&apos;" in the
                // summary is only the XML escape.
                return ResourceManager.GetString("MaterialBlendDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Blending.
        /// </summary>
        public static string MaterialBlendingCategoryCaption {
            get {
                return ResourceManager.GetString("MaterialBlendingCategoryCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Material.
        /// </summary>
        public static string MaterialCaption {
            get {
                return ResourceManager.GetString("MaterialCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metal.
        /// </summary>
        public static string MaterialCategoryMetalCaption {
            get {
                return ResourceManager.GetString("MaterialCategoryMetalCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stone.
        /// </summary>
        public static string MaterialCategoryStoneCaption {
            get {
                return ResourceManager.GetString("MaterialCategoryStoneCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wood.
        /// </summary>
        public static string MaterialCategoryWoodCaption {
            get {
                return ResourceManager.GetString("MaterialCategoryWoodCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Material Collection Display Name.
        /// </summary>
        public static string MaterialCollectionDisplayNameCaption {
            get {
                return ResourceManager.GetString("MaterialCollectionDisplayNameCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Material Display Name.
        /// </summary>
        public static string MaterialDisplayNameCaption {
            get {
                return ResourceManager.GetString("MaterialDisplayNameCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Material List.
        /// </summary>
        public static string MaterialListCaption {
            get {
                return ResourceManager.GetString("MaterialListCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Material list displayed in plate layout sheets.
        /// </summary>
        public static string MaterialListDescriptionCaption {
            get {
                return ResourceManager.GetString("MaterialListDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter text to use as material list. Click on Help for more information.
        /// </summary>
        public static string MaterialListEditorRTFCaption {
            get {
                return ResourceManager.GetString("MaterialListEditorRTFCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Material Name.
        /// </summary>
        public static string MaterialNameCaption {
            get {
                return ResourceManager.GetString("MaterialNameCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Material Category.
        /// </summary>
        public static string MaterialNameCategoryCaption {
            get {
                return ResourceManager.GetString("MaterialNameCategoryCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Material Name Description.
        /// </summary>
        public static string MaterialNameDescriptionCaption {
            get {
                return ResourceManager.GetString("MaterialNameDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Materials.
        /// </summary>
        public static string MaterialsCaption {
            get {
                return ResourceManager.GetString("MaterialsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Material Shininess.
        /// </summary>
        public static string MaterialShininessCaption {
            get {
                return ResourceManager.GetString("MaterialShininessCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shininess value of the material used to modify the material&apos;s specular highlights.
        /// </summary>
        public static string MaterialShininessDescriptionCaption {
            get {
                // The apostrophe in the returned text is a literal character. The "&apos;" in the
                // summary is only the XML escape.
                return ResourceManager.GetString("MaterialShininessDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Material Specular.
        /// </summary>
        public static string MaterialSpecularCaption {
            get {
                return ResourceManager.GetString("MaterialSpecularCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specular.
        /// </summary>
        public static string MaterialSpecularCategoryCaption {
            get {
                return ResourceManager.GetString("MaterialSpecularCategoryCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specular color value of the material.
        /// </summary>
        public static string MaterialSpecularDescriptionCaption {
            get {
                return ResourceManager.GetString("MaterialSpecularDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Material Texture.
        /// </summary>
        public static string MaterialTextureCaption {
            get {
                return ResourceManager.GetString("MaterialTextureCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Texture.
        /// </summary>
        public static string MaterialTextureCategoryCaption {
            get {
                return ResourceManager.GetString("MaterialTextureCategoryCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Material Texture Description.
        /// </summary>
        public static string MaterialTextureDescriptionCaption {
            get {
                return ResourceManager.GetString("MaterialTextureDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Material Texture Scale.
        /// </summary>
        public static string MaterialTextureScaleCaption {
            get {
                return ResourceManager.GetString("MaterialTextureScaleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scale to be applied to texture when it is mapped onto the material.
        /// </summary>
        public static string MaterialTextureScaleDescriptionCaption {
            get {
                return ResourceManager.GetString("MaterialTextureScaleDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum.
        /// </summary>
        public static string MaximumCaption {
            get {
                return ResourceManager.GetString("MaximumCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Machine Marking Data Files.
        /// </summary>
        public static string MbsXmlFileCaption {
            get {
                return ResourceManager.GetString("MbsXmlFileCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MDI Container.
        /// </summary>
        public static string MDIContainerCaption {
            get {
                return ResourceManager.GetString("MDIContainerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mark Dimensions.
        /// </summary>
        public static string MDYParamValueCaption {
            get {
                return ResourceManager.GetString("MDYParamValueCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;drag out to create measurement&gt; or right-click to restart.
        /// </summary>
        public static string Measure_DragOutMeasurement {
            get {
                // The "&lt;" and "&gt;" in the summary are XML escapes in the doc comment. The
                // string itself contains literal angle brackets, so any display that treats text
                // as markup has to escape them.
                return ResourceManager.GetString("Measure_DragOutMeasurement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;pick additional point&gt;.
        /// </summary>
        public static string Measure_PickAdditionalPoint {
            get {
                // The returned prompt contains literal angle brackets around the instruction text.
                return ResourceManager.GetString("Measure_PickAdditionalPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;pick additional point&gt; or right-click to restart.
        /// </summary>
        public static string Measure_PickAdditionalPointOrRightClick {
            get {
                // The returned prompt contains literal angle brackets. The "right-click to
                // restart" part is only wording; this lookup does not bind any input.
                return ResourceManager.GetString("Measure_PickAdditionalPointOrRightClick", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;select angle centre point&gt;.
        /// </summary>
        public static string Measure_SelectAngleCentrePoint {
            get {
                // The returned prompt contains literal angle brackets around the instruction text.
                return ResourceManager.GetString("Measure_SelectAngleCentrePoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;select existing or end of line&gt;.
        /// </summary>
        public static string Measure_SelectExisting {
            get {
                // The returned prompt contains literal angle brackets around the instruction text.
                return ResourceManager.GetString("Measure_SelectExisting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;select first point&gt;.
        /// </summary>
        public static string Measure_SelectFirstPoint {
            get {
                // The returned prompt contains literal angle brackets around the instruction text.
                return ResourceManager.GetString("Measure_SelectFirstPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;select first point&gt; or right-click to restart.
        /// </summary>
        public static string Measure_SelectFirstPointOrRightClick {
            get {
                // This is the same prompt as Measure_SelectFirstPoint with a restart hint added.
                // It is stored under its own key, so the two translations can drift apart.
                return ResourceManager.GetString("Measure_SelectFirstPointOrRightClick", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;select last point&gt;.
        /// </summary>
        public static string Measure_SelectLastPoint {
            get {
                // The returned prompt contains literal angle brackets around the instruction text.
                return ResourceManager.GetString("Measure_SelectLastPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measurement.
        /// </summary>
        public static string MeasureCaption {
            get {
                return ResourceManager.GetString("MeasureCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linear Measurements.
        /// </summary>
        public static string MeasureLegendTitle {
            get {
                return ResourceManager.GetString("MeasureLegendTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Melt Through.
        /// </summary>
        public static string MeltThroughCaption {
            get {
                return ResourceManager.GetString("MeltThroughCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MEMAREA Help Command.
        /// </summary>
        public static string MEMAREAHelpCaption {
            get {
                return ResourceManager.GetString("MEMAREAHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MEMAREA Parameter.
        /// </summary>
        public static string MEMAREAParamCaption {
            get {
                return ResourceManager.GetString("MEMAREAParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Member.
        /// </summary>
        public static string MemberCaption {
            get {
                return ResourceManager.GetString("MemberCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Member Clash.
        /// </summary>
        public static string MemberClashSymbol {
            get {
                return ResourceManager.GetString("MemberClashSymbol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing Members.
        /// </summary>
        public static string MemberDataProgress {
            get {
                return ResourceManager.GetString("MemberDataProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Member Details.
        /// </summary>
        public static string MemberDetailsCaption {
            get {
                return ResourceManager.GetString("MemberDetailsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compound ID.
        /// </summary>
        public static string MemberFilterCompoundIDCaption {
            get {
                return ResourceManager.GetString("MemberFilterCompoundIDCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dummy.
        /// </summary>
        public static string MemberFilterDummyCaption {
            get {
                return ResourceManager.GetString("MemberFilterDummyCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End Type A.
        /// </summary>
        public static string MemberFilterEndTypeACaption {
            get {
                return ResourceManager.GetString("MemberFilterEndTypeACaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End Type B.
        /// </summary>
        public static string MemberFilterEndTypeBCaption {
            get {
                return ResourceManager.GetString("MemberFilterEndTypeBCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grade.
        /// </summary>
        public static string MemberFilterGradeCaption {
            get {
                return ResourceManager.GetString("MemberFilterGradeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Local X Offset.
        /// </summary>
        public static string MemberFilterLocalXOffsetCaption {
            get {
                return ResourceManager.GetString("MemberFilterLocalXOffsetCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Local Y Offset.
        /// </summary>
        public static string MemberFilterLocalYOffsetCaption {
            get {
                return ResourceManager.GetString("MemberFilterLocalYOffsetCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mark Cat.
        /// </summary>
        public static string MemberFilterMarkCatCaption {
            get {
                return ResourceManager.GetString("MemberFilterMarkCatCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotation.
        /// </summary>
        public static string MemberFilterRotationCaption {
            get {
                return ResourceManager.GetString("MemberFilterRotationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SOS.
        /// </summary>
        public static string MemberFilterSOSCaption {
            get {
                return ResourceManager.GetString("MemberFilterSOSCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stocksize.
        /// </summary>
        public static string MemberFilterStocksizeCaption {
            get {
                return ResourceManager.GetString("MemberFilterStocksizeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOS.
        /// </summary>
        public static string MemberFilterTOSCaption {
            get {
                return ResourceManager.GetString("MemberFilterTOSCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End A X Offset.
        /// </summary>
        public static string MemberFilterXOffsetEndACaption {
            get {
                return ResourceManager.GetString("MemberFilterXOffsetEndACaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offset B X Offset.
        /// </summary>
        public static string MemberFilterXOffsetEndBCaption {
            get {
                return ResourceManager.GetString("MemberFilterXOffsetEndBCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offset A Y Offset.
        /// </summary>
        public static string MemberFilterYOffsetEndACaption {
            get {
                return ResourceManager.GetString("MemberFilterYOffsetEndACaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offset B Y Offset.
        /// </summary>
        public static string MemberFilterYOffsetEndBCaption {
            get {
                return ResourceManager.GetString("MemberFilterYOffsetEndBCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End A Z Offset.
        /// </summary>
        public static string MemberFilterZOffsetEndACaption {
            get {
                return ResourceManager.GetString("MemberFilterZOffsetEndACaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End B Z Offset.
        /// </summary>
        public static string MemberFilterZOffsetEndBCaption {
            get {
                return ResourceManager.GetString("MemberFilterZOffsetEndBCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Color that will be draw with this member.
        /// </summary>
        public static string MemberFormColorHelpCaption {
            get {
                return ResourceManager.GetString("MemberFormColorHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identifies the compound that the member belongs to.
        /// </summary>
        public static string MemberFormCompoundIDHelpCaption {
            get {
                return ResourceManager.GetString("MemberFormCompoundIDHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End A Connect Point.
        /// </summary>
        public static string MemberFormConnectACaption {
            get {
                return ResourceManager.GetString("MemberFormConnectACaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Point on the connection area of the profile where the Centreline of the Member should pass through.
        /// </summary>
        public static string MemberFormConnectAHelpCaption {
            get {
                // This entry has the same neutral text as MemberFormConnectBHelpCaption, but it is
                // kept under a separate key. Each end's help text can be localised or changed on
                // its own.
                return ResourceManager.GetString("MemberFormConnectAHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End B Connect Point.
        /// </summary>
        public static string MemberFormConnectBCaption {
            get {
                return ResourceManager.GetString("MemberFormConnectBCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Point on the connection area of the profile where the Centreline of the Member should pass through.
        /// </summary>
        public static string MemberFormConnectBHelpCaption {
            get {
                // This shares its neutral text with MemberFormConnectAHelpCaption but has its own
                // key. Editing the End A entry does not change this one.
                return ResourceManager.GetString("MemberFormConnectBHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connections.
        /// </summary>
        public static string MemberFormConnectionsCategory {
            get {
                return ResourceManager.GetString("MemberFormConnectionsCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display.
        /// </summary>
        public static string MemberFormDisplayCategory {
            get {
                return ResourceManager.GetString("MemberFormDisplayCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controls if the Member is physical or &quot;dummy&quot; (and brown in color.)
        /// </summary>
        public static string MemberFormDummyHelpCaption {
            get {
                // The text contains literal double quotes around the word dummy. The "&quot;" in
                // the summary is only the XML escape.
                return ResourceManager.GetString("MemberFormDummyHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defines the end type of that the Member should be drawn with.
        /// </summary>
        public static string MemberFormEndtypeAHelpCaption {
            get {
                // This has the same neutral text as MemberFormEndtypeBHelpCaption under a separate
                // key. The End A and End B help can differ per culture.
                return ResourceManager.GetString("MemberFormEndtypeAHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defines the end type of that the Member should be drawn with.
        /// </summary>
        public static string MemberFormEndtypeBHelpCaption {
            get {
                // This shares its neutral text with MemberFormEndtypeAHelpCaption but is looked up
                // by its own key.
                return ResourceManager.GetString("MemberFormEndtypeBHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defines the grade of the Member.
        /// </summary>
        public static string MemberFormGradeHelpCaption {
            get {
                return ResourceManager.GetString("MemberFormGradeHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The CAD layer that the Member should be drawn on.
        /// </summary>
        public static string MemberFormLayerHelpCaption {
            get {
                return ResourceManager.GetString("MemberFormLayerHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X Member Offset.
        /// </summary>
        public static string MemberFormLocalXOffsetHelpCaption {
            get {
                return ResourceManager.GetString("MemberFormLocalXOffsetHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Y Member Offset.
        /// </summary>
        public static string MemberFormLocalYOffsetHelpCaption {
            get {
                return ResourceManager.GetString("MemberFormLocalYOffsetHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defines the mark category of the Member.
        /// </summary>
        public static string MemberFormMarkCategoryHelpCaption {
            get {
                return ResourceManager.GetString("MemberFormMarkCategoryHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Material.
        /// </summary>
        public static string MemberFormMaterialCategory {
            get {
                // This has the same neutral text as MaterialCaption but a different key. Changing
                // one does not change the other.
                return ResourceManager.GetString("MemberFormMaterialCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X Offset End A.
        /// </summary>
        public static string MemberFormOffsetEndAXHelpCaption {
            get {
                return ResourceManager.GetString("MemberFormOffsetEndAXHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Y Offset End A.
        /// </summary>
        public static string MemberFormOffsetEndAYHelpCaption {
            get {
                return ResourceManager.GetString("MemberFormOffsetEndAYHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Z Offset End A.
        /// </summary>
        public static string MemberFormOffsetEndAZHelpCaption {
            get {
                return ResourceManager.GetString("MemberFormOffsetEndAZHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X Offset End B.
        /// </summary>
        public static string MemberFormOffsetEndBXHelpCaption {
            get {
                return ResourceManager.GetString("MemberFormOffsetEndBXHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Y Offset End B.
        /// </summary>
        public static string MemberFormOffsetEndBYHelpCaption {
            get {
                return ResourceManager.GetString("MemberFormOffsetEndBYHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Z Offset End B.
        /// </summary>
        public static string MemberFormOffsetEndBZHelpCaption {
            get {
                return ResourceManager.GetString("MemberFormOffsetEndBZHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Positioning.
        /// </summary>
        public static string MemberFormPositioningCategory {
            get {
                return ResourceManager.GetString("MemberFormPositioningCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The rotation of the Member.
        /// </summary>
        public static string MemberFormRotationHelpCaption {
            get {
                return ResourceManager.GetString("MemberFormRotationHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Side of Steel value.
        /// </summary>
        public static string MemberFormSideOfSteelHelpCaption {
            get {
                return ResourceManager.GetString("MemberFormSideOfSteelHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The stocksize of the Member.
        /// </summary>
        public static string MemberFormStocksizeHelpCaption {
            get {
                return ResourceManager.GetString("MemberFormStocksizeHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Top of Steel value.
        /// </summary>
        public static string MemberFormTopOfSteelHelpCaption {
            get {
                return ResourceManager.GetString("MemberFormTopOfSteelHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User defined value.
        /// </summary>
        public static string MemberFormUserAttributeHelpCaption {
            get {
                return ResourceManager.GetString("MemberFormUserAttributeHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Values.
        /// </summary>
        public static string MemberFormUserAttributesCategory {
            get {
                return ResourceManager.GetString("MemberFormUserAttributesCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Member Number.
        /// </summary>
        public static string MemberNumberCaption {
            get {
                return ResourceManager.GetString("MemberNumberCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Members.
        /// </summary>
        public static string MembersCaption {
            get {
                return ResourceManager.GetString("MembersCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Members Colour.
        /// </summary>
        public static string MembersColorCaption {
            get {
                return ResourceManager.GetString("MembersColorCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Member Shaft Drawings.
        /// </summary>
        public static string MemberShaftDrawingsCaption {
            get {
                return ResourceManager.GetString("MemberShaftDrawingsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MEMMARK Help Command.
        /// </summary>
        public static string MEMMARKHelpCaption {
            get {
                return ResourceManager.GetString("MEMMARKHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MEMMARK Parameter.
        /// </summary>
        public static string MEMMARKParamCaption {
            get {
                return ResourceManager.GetString("MEMMARKParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MEMPREF Help Command.
        /// </summary>
        public static string MEMPREFHelpCaption {
            get {
                return ResourceManager.GetString("MEMPREFHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MEMPREF Parameter.
        /// </summary>
        public static string MEMPREFParamCaption {
            get {
                return ResourceManager.GetString("MEMPREFParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MEMSUFX Help Command.
        /// </summary>
        public static string MEMSUFXHelpCaption {
            get {
                return ResourceManager.GetString("MEMSUFXHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MEMSUFX Parameter.
        /// </summary>
        public static string MEMSUFXParamCaption {
            get {
                return ResourceManager.GetString("MEMSUFXParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MEMWGT Help Command.
        /// </summary>
        public static string MEMWGTHelpCaption {
            get {
                return ResourceManager.GetString("MEMWGTHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MEMWGT Parameter.
        /// </summary>
        public static string MEMWGTParamCaption {
            get {
                return ResourceManager.GetString("MEMWGTParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Menu.
        /// </summary>
        public static string MenuCaption {
            get {
                return ResourceManager.GetString("MenuCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Menu Exists.
        /// </summary>
        public static string MenuExistsCaption {
            get {
                return ResourceManager.GetString("MenuExistsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Menu Modes.
        /// </summary>
        public static string MenuModesCaption {
            get {
                return ResourceManager.GetString("MenuModesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merge Cells.
        /// </summary>
        public static string MergeCellsCaption {
            get {
                return ResourceManager.GetString("MergeCellsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merge PDF filename.
        /// </summary>
        public static string MergedPdfFileNameCaption {
            get {
                return ResourceManager.GetString("MergedPdfFileNameCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merge Email PDF.
        /// </summary>
        public static string MergeEmailPDFCaption {
            get {
                return ResourceManager.GetString("MergeEmailPDFCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message.
        /// </summary>
        public static string MessageCaption {
            get {
                return ResourceManager.GetString("MessageCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Method.
        /// </summary>
        public static string MethodCaption {
            get {
                return ResourceManager.GetString("MethodCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metric.
        /// </summary>
        public static string MetricCaption {
            get {
                return ResourceManager.GetString("MetricCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use metric units.
        /// </summary>
        public static string MetricDescriptionCaption {
            get {
                return ResourceManager.GetString("MetricDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to METRIC Parameter.
        /// </summary>
        public static string METRICParamValueCaption {
            get {
                return ResourceManager.GetString("METRICParamValueCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metric Tons.
        /// </summary>
        public static string MetricTonsCaption {
            get {
                return ResourceManager.GetString("MetricTonsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Includes 10% allowance for waste, damage, etc.
        /// </summary>
        public static string MetricTonsDescriptionCaption {
            get {
                // This property only returns descriptive text. Nothing here applies the percentage
                // the text mentions, so changing the wording changes no calculation.
                return ResourceManager.GetString("MetricTonsDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mid.
        /// </summary>
        public static string MidCaption {
            get {
                return ResourceManager.GetString("MidCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Middle Notch.
        /// </summary>
        public static string MiddleNotchCaption {
            get {
                return ResourceManager.GetString("MiddleNotchCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Square.
        /// </summary>
        public static string MiddleNotchSquareCaption {
            get {
                return ResourceManager.GetString("MiddleNotchSquareCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Square - Full Depth.
        /// </summary>
        public static string MiddleNotchSquareFullDepthCaption {
            get {
                return ResourceManager.GetString("MiddleNotchSquareFullDepthCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Square - Partial Depth.
        /// </summary>
        public static string MiddleNotchSquarePartialDepthCaption {
            get {
                return ResourceManager.GetString("MiddleNotchSquarePartialDepthCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Square With Rat Hole.
        /// </summary>
        public static string MiddleNotchSquareRatholeCaption {
            get {
                return ResourceManager.GetString("MiddleNotchSquareRatholeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Square - Full Depth With Rat Hole.
        /// </summary>
        public static string MiddleNotchSquareRatholeFullDepthCaption {
            get {
                return ResourceManager.GetString("MiddleNotchSquareRatholeFullDepthCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Square - Partial Depth With Rat Hole.
        /// </summary>
        public static string MiddleNotchSquareRatholePartialDepthCaption {
            get {
                return ResourceManager.GetString("MiddleNotchSquareRatholePartialDepthCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Midpoint.
        /// </summary>
        public static string MidpointCaption {
            get {
                return ResourceManager.GetString("MidpointCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Millimetres.
        /// </summary>
        public static string MillimetresCaption {
            get {
                return ResourceManager.GetString("MillimetresCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum.
        /// </summary>
        public static string MinimumCaption {
            get {
                return ResourceManager.GetString("MinimumCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calculating minimum distance....
        /// </summary>
        public static string MinimumDistanceCalculatingCaption {
            get {
                // The trailing dots are part of the resource text. Callers should not add their
                // own ellipsis.
                return ResourceManager.GetString("MinimumDistanceCalculatingCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum Distance.
        /// </summary>
        public static string MinimumDistanceCaption {
            get {
                return ResourceManager.GetString("MinimumDistanceCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum distance between forms when profiles clash exists in profiles that do not pass a structural clash check.
        /// </summary>
        public static string MinimumDistanceWithErrorsCaption {
            get {
                // This is a long sentence rather than a short label. The space given to it has to
                // allow for translations that run longer than the neutral text.
                return ResourceManager.GetString("MinimumDistanceWithErrorsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum edge distance.
        /// </summary>
        public static string MinimumEdgeDistanceCaption {
            get {
                return ResourceManager.GetString("MinimumEdgeDistanceCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum hole distance.
        /// </summary>
        public static string MinimumHoleDistanceCaption {
            get {
                return ResourceManager.GetString("MinimumHoleDistanceCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum Text Height.
        /// </summary>
        public static string MinimumTextHeightCaption {
            get {
                return ResourceManager.GetString("MinimumTextHeightCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Min-Rem.
        /// </summary>
        public static string MinRemCaption {
            get {
                return ResourceManager.GetString("MinRemCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Miscellaneous.
        /// </summary>
        public static string MiscellaneousCaption {
            get {
                return ResourceManager.GetString("MiscellaneousCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Misc. Type.
        /// </summary>
        public static string MiscTypeCaption {
            get {
                return ResourceManager.GetString("MiscTypeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MISLINK Help Command.
        /// </summary>
        public static string MISLINKHelpCaption {
            get {
                return ResourceManager.GetString("MISLINKHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MISLINK Parameter.
        /// </summary>
        public static string MISLINKParamCaption {
            get {
                return ResourceManager.GetString("MISLINKParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing Database.
        /// </summary>
        public static string MissingDatabaseCaption {
            get {
                return ResourceManager.GetString("MissingDatabaseCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing Weld Between Secondaries.
        /// </summary>
        public static string MissingWeldBetweenSecondariesCaption {
            get {
                return ResourceManager.GetString("MissingWeldBetweenSecondariesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Angle of the mitre cut on the member. (Not need if MTR callout is used.).
        /// </summary>
        public static string MitreAngleDescriptionCaption {
            get {
                return ResourceManager.GetString("MitreAngleDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mitre.
        /// </summary>
        public static string MitreCaption {
            get {
                return ResourceManager.GetString("MitreCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Side of the mitre cut. (Not need if MTR callout is used.).
        /// </summary>
        public static string MitreEndDescriptionCaption {
            get {
                return ResourceManager.GetString("MitreEndDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mitre With Bevels.
        /// </summary>
        public static string MitreWithBevelsCaption {
            get {
                return ResourceManager.GetString("MitreWithBevelsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mobile.
        /// </summary>
        public static string MobileCaption {
            get {
                return ResourceManager.GetString("MobileCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model Browser.
        /// </summary>
        public static string ModelBrowserCaption {
            get {
                return ResourceManager.GetString("ModelBrowserCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model Browser (DEV).
        /// </summary>
        public static string ModelBrowserDEVCaption {
            get {
                return ResourceManager.GetString("ModelBrowserDEVCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model.
        /// </summary>
        public static string ModelCaption {
            get {
                return ResourceManager.GetString("ModelCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model Category.
        /// </summary>
        public static string ModelCategoryCaption {
            get {
                return ResourceManager.GetString("ModelCategoryCaption", resourceCulture);
            }
        }
    }
}
